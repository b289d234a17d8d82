// Stand-ins for the native types of the outside C++ libraries (STL, sigslot, libjingle's buzz,
// cricket and talk_base, CImg, tinyxml2, TagLib, JsonCpp): opaque blocks that Module1 reads at
// byte offsets; only a few that the program allocates carry their size.
using System.Runtime.InteropServices;

namespace Json
{
    public struct Reader
    {
        public struct ErrorInfo { }
    }
    public struct Value
    {
        public struct CZString { public enum DuplicationPolicy { noDuplication, duplicate, duplicateOnCopy } }
        public struct CommentInfo { }
    }
    public enum ValueType { nullValue, intValue, uintValue, realValue, stringValue, booleanValue, arrayValue, objectValue }
    public struct aam { }
}

namespace TagLib
{
    public struct String { }
}

namespace buzz
{
    public struct Jid
    {
        public struct Data { }
    }
    public struct MucStatus { }
    public struct PresenceOutTask { }
    public struct QName { }
    public struct RosterQueryResultRecvTask { }
    public struct RosterSubResponseRecvTask { }
    [StructLayout(LayoutKind.Sequential, Size = 256)] public struct Status
    {
        public enum Show { SHOW_NONE, SHOW_OFFLINE, SHOW_XA, SHOW_AWAY, SHOW_DND, SHOW_ONLINE, SHOW_CHAT }
    }
    public enum TlsOptions { }
    public struct XmlChild { }
    public struct XmlElement { }
    public struct XmppClient { }
    [StructLayout(LayoutKind.Sequential, Size = 248)] public struct XmppClientSettings { }
    public enum XmppReturnStatus { }
    public struct XmppTask { }
    public struct XmppUserSettings { }
}

namespace cimg_library
{
    public struct CImgArgumentException { }
    public struct CImgDisplay { }
    public struct CImgException { }
    public struct CImgIOException { }
    public struct CImgInstanceException { }
    public struct aab { }
    public struct aar { }
    public struct zi { }
    public struct zl { }
    public struct zm { }
    public struct zu { }
    public struct zv { }
    public struct zw { }
    public struct zx { }
}

namespace cricket
{
    public struct CallOptions { }
    public struct FileShareManifest { }
    public enum SecureMediaPolicy { }
    public struct SessionManagerTask { }
    public enum SignalingProtocol { }
}

namespace sigslot
{
    public struct adg { }
    public struct adh { }
    public struct adi { }
    public struct adj { }
    public struct adk { }
    public struct ado { }
    public struct adp { }
    public struct bj { }
    public struct bs { }
    public struct dr { }
    public struct er { }
    public struct eu { }
    public struct ho { }
    public struct hr { }
    public struct hw { }
    public struct hz { }
    public struct ic { }
    public struct ih { }
    public struct ik { }
    public struct io { }
    public struct ir { }
    public struct iv { }
    public struct iy { }
    public struct jb { }
    public struct jh { }
    public struct jk { }
    public struct jn { }
    public struct jq { }
    public struct nm { }
    public struct np { }
    public struct of { }
    public struct pc { }
    public struct pf { }
    public struct uf { }
    public struct uj { }
    public struct vu { }
    public struct vv { }
    public struct vw { }
    public struct vx { }
    public struct vy { }
    public struct vz { }
    public struct wa { }
    public struct wb { }
    public struct wc { }
    public struct we { }
    public struct wf { }
    public struct wg { }
    public struct wi { }
    public struct wj { }
    public struct wk { }
    public struct wl { }
    public struct wm { }
    public struct wn { }
    public struct wo { }
    public struct wp { }
    public struct yb { }
}

namespace std
{
    public struct _Bool_struct { }
    public struct aak { }
    public struct aas { }
    public struct aav { }
    public struct abw { }
    public struct abx { }
    public struct aby { }
    public struct abz { }
    public struct acb { }
    public struct acc { }
    public struct acd { }
    public struct ace { }
    public struct acf { }
    public struct acg { }
    public struct ach { }
    public struct aci { }
    public struct ack
    {
        public struct _Node { }
    }
    public struct acl { }
    public struct acm { }
    public struct acq { }
    /// <summary>
    /// Only a size is kept. None of std::string's members exist on it, so Module1 reaches its bytes
    /// through helpers such as AssignString rather than through the string's own methods.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct @string { }
    public struct wstring { }
    public struct bd { }
    public struct be { }
    public struct bf { }
    public struct bh { }
    public struct bi { }
    public struct bn { }
    public struct bo { }
    public struct bp { }
    public struct bt
    {
        public struct _Node { }
    }
    public struct bu { }
    public struct dt { }
    public struct du
    {
        public struct _Node { }
    }
    public struct dv { }
    public struct dx { }
    public struct eh { }
    public struct ei { }
    public struct en { }
    public struct ex
    {
        public struct _Node { }
    }
    /// <summary>
    /// Empty here. The real std::exception has what() and a virtual destructor, while this stub has
    /// neither, so Crt's DestroyException frees the owned message by offset instead.
    /// </summary>
    public struct exception { }
    public struct ey { }
    public struct fa
    {
        public struct _Node { }
    }
    public struct fb { }
    public struct fc { }
    public struct fd { }
    public struct fe { }
    public struct forward_iterator_tag { }
    public struct gt { }
    public struct gu { }
    public struct hf { }
    public struct hm { }
    public struct hu { }
    public struct ios_base
    {
        public struct failure { }
    }
    public struct jd { }
    public struct je
    {
        public struct _Node { }
    }
    public struct jt
    {
        public struct _Node { }
    }
    public struct ju { }
    public struct jw
    {
        public struct _Node { }
    }
    public struct jx { }
    public struct jz
    {
        public struct _Node { }
    }
    public struct ka { }
    public struct kc
    {
        public struct _Node { }
    }
    public struct kd { }
    public struct kf
    {
        public struct _Node { }
    }
    public struct kg { }
    public struct ki
    {
        public struct _Node { }
    }
    public struct kj { }
    public struct kl
    {
        public struct _Node { }
    }
    public struct km { }
    public struct kn { }
    public struct ko
    {
        public struct _Node { }
    }
    public struct kp { }
    public struct kq { }
    public struct kr
    {
        public struct _Node { }
    }
    public struct ks { }
    public struct kt { }
    public struct ku
    {
        public struct _Node { }
    }
    public struct kv { }
    public struct kw { }
    public struct kx
    {
        public struct _Node { }
    }
    public struct ky { }
    public struct kz { }
    public struct la
    {
        public struct _Node { }
    }
    public struct lb { }
    public struct lc { }
    public struct ld
    {
        public struct _Node { }
    }
    public struct le { }
    public struct lf { }
    public struct lg
    {
        public struct _Node { }
    }
    public struct lh { }
    public struct li { }
    public struct lj
    {
        public struct _Node { }
    }
    public struct lk { }
    public struct ll { }
    public struct lm
    {
        public struct _Node { }
    }
    public struct ln { }
    public struct lo { }
    public struct lp { }
    public struct lq { }
    public struct lr { }
    public struct ls { }
    public struct lt { }
    public struct lu { }
    public struct lv { }
    public struct lw { }
    public struct lx { }
    public struct ly { }
    public struct lz { }
    public struct ma { }
    public struct mb { }
    public struct mc { }
    public struct md { }
    public struct me { }
    public struct mf { }
    public struct nr { }
    public struct ns
    {
        public struct _Node { }
    }
    public struct nt { }
    public struct nu { }
    public struct oh { }
    public struct oi
    {
        public struct _Node { }
    }
    public struct oj { }
    public struct ok { }
    public struct ph { }
    public struct pi
    {
        public struct _Node { }
    }
    public struct pj { }
    public struct pk { }
    public struct pl
    {
        public struct _Node { }
    }
    public struct pm { }
    public struct pn { }
    public struct po { }
    public struct qj { }
    public struct runtime_error { }
    public struct sj { }
    public struct ss { }
    public struct system_error { }
    public struct tk { }
    public struct tp { }
    public struct tq { }
    public struct tt { }
    public struct tu { }
    public struct tv { }
    public struct tw { }
    public struct ua
    {
        public struct _Node { }
    }
    public struct ub { }
    public struct uc { }
    public struct ud { }
    public struct ul { }
    public struct um
    {
        public struct _Node { }
    }
    public struct un { }
    public struct uo { }
    public struct up { }
    public struct uq { }
    public struct ur { }
    public struct us { }
    public struct ut
    {
        public struct _Node { }
    }
    public struct uu { }
    public struct uw { }
    public struct uy
    {
        public struct _Node { }
    }
    public struct uz { }
    public struct va { }
    public struct vb
    {
        public struct _Node { }
    }
    public struct vc { }
    public struct ve { }
    public struct vf
    {
        public struct _Node { }
    }
    public struct vg { }
    public struct vh { }
    public struct vi { }
    public struct wt { }
    public struct xj { }
    public struct xm
    {
        public struct _Node { }
    }
    public struct xn { }
    public struct yd { }
    public struct ye
    {
        public struct _Node { }
    }
    public struct yf { }
    public struct yg { }
    public struct zj { }
}

namespace talk_base
{
    public struct InsecureCryptStringImpl { }
    public struct LogMessage { }
    public struct LogMessageVoidify { }
    /// <summary>
    /// Only the five LS_ values are given. libjingle's enum also has the aliases INFO, WARNING and
    /// LERROR, which this stub leaves out.
    /// </summary>
    public enum LoggingSeverity { LS_SENSITIVE, LS_VERBOSE, LS_INFO, LS_WARNING, LS_ERROR }
    public struct Pathname { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct SocketAddress { }
    public struct Thread { }
    public struct Win32Thread { }
    public struct xp { }
}

namespace tinyxml2
{
    public struct XMLElement { }
    public struct XMLNode { }
    public struct zn { }
    public struct zo { }
}

namespace TagLib.ID3v2
{
    public struct Frame { }
}
