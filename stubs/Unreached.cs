// Stand-ins for outside members that no job of the program reaches: CImg, JsonCpp, tinyxml2,
// TagLib, and the sigslot and libjingle internals. Each does nothing, or hands back its object.
using cimg_library;
using Json;

internal partial class Module1
{
	internal static unsafe void ggd(CImgDisplay* a) { }
	internal static unsafe zl* giq(zl* a, uint x, uint y, uint z, uint c) => a;
	internal static unsafe zl* giq(zl* a, byte* values, uint x, uint y, uint z, uint c) => a;
	internal static unsafe zl* giy(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* gjl(zl* a, byte value) => a;
	internal static unsafe zw* gjx(zw* a, sbyte* values, uint x, uint y, uint z, uint c) => a;
	internal static unsafe zm* gle(zm* a, float value) => a;
	internal static unsafe zl* glj(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* glk(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* gll(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* gln(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* glo(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* glp(zl* a, int n, sbyte* filename, float* voxel_size) => a;
	internal static unsafe zl* glq(zl* a, int n, sbyte* filename, float* voxel_size) => a;
	internal static unsafe zl* glr(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zw* gly(zw* a, zw* img) => img;
	internal static unsafe zm* gmi(zm* a, float* values, uint x, uint y, uint z, uint c, bool is_shared) => a;
	internal static unsafe zm* gmi(zm* a, uint x, uint y, uint z, uint c) => a;
	internal static unsafe bool gqb(zl* a, uint x, uint y, uint z, uint c) => false;
	internal static unsafe aab* gss(aab* a, aab* list, bool is_shared) => a;
	internal static unsafe aab* gss(aab* a, uint n) => a;
	internal static unsafe void gta(aar* a) { }
	internal static unsafe zl* gte(zl* a, float* values, uint x, uint y, uint z, uint c, bool is_shared) => a;
	internal static unsafe zl* gtr(zl* a, int x0, int y0, int z0, int c0, zm* sprite, zm* mask, float opacity, float mask_max_value) => a;
	internal static unsafe zl* gts(zl* a, int x0, int y0, int z0, int c0, zm* sprite, float opacity) => a;
	internal static unsafe zl* hqb(zl* a, int n, sbyte* filename, uint bytes_per_pixel) => a;
	internal static unsafe zl* hqc(zl* a, int n, sbyte* filename) => a;
	internal static unsafe zl* hqd(zl* a, int n, sbyte* filename) => a;
	internal static unsafe void gtv(std.aak* a, std.zj where, std.zj first, std.zj last, std.forward_iterator_tag tag) { }
	internal static unsafe void gua(aam* a, aam* other) { }
	/// <summary>
	/// This stub always reports failure and leaves root untouched, whereas JsonCpp's Reader::parse
	/// fills root and returns true on valid input.
	/// </summary>
	internal static unsafe bool guj(Reader* a, sbyte* begin, sbyte* end, Value* root, bool collectComments) => false;
	internal static unsafe sbyte* gvm(uint text, uint length) => (sbyte*)text;
	internal static unsafe bool gvs(Value.CZString* left, Value.CZString* right) => false;
	internal static unsafe std.acc* gwf(std.acc* a) => a;
	internal static unsafe void gxm(std.abz* a) { }
	internal static unsafe void gxn(std.abz* a) { }
	internal static unsafe void gzd(std.ach* a, Reader.ErrorInfo* dest, Reader.ErrorInfo* src) { }
	internal static unsafe tinyxml2.XMLElement* htr(tinyxml2.XMLNode* a, sbyte* value) => null;
	internal static unsafe TagLib.String* hpx(TagLib.String* a, TagLib.String* other) => a;
	internal static unsafe void esw(buzz.Jid.Data* a) { }
	internal static unsafe void ety(std.bh* a) { }
	internal static unsafe void eul(buzz.Status* a) { }
	internal static unsafe void evn(std.ei* a) { }
	internal static unsafe void ewe(sigslot.nm* a, buzz.XmlElement* e) { }
	internal static unsafe void exj(std.qj* a) { }
	internal static unsafe void fek(std.hf* a) { }
	internal static unsafe void ffw(std.tt* a) { }
	internal static unsafe void fhf(std.mf* a) { }
	internal static unsafe void fnd(std.ur* a) { }
	internal static unsafe void fnf(std.uu* a) { }
	internal static unsafe void fwf(std.ur* a) { }
	internal static unsafe void fwg(std.uu* a) { }
	internal static unsafe void fyd(std.tw* a, std.tw* other) { }
	internal static unsafe void fye(std.mf* a, std.@string* first, std.@string* last) { }
	internal static unsafe void gaw(std.je* a, int length, sbyte* val) { }
	internal static unsafe buzz.XmppReturnStatus hkr(buzz.XmppTask* a, buzz.XmlElement* e) => 0;
	internal static unsafe buzz.XmlElement* hks(buzz.XmppTask* a) => null;
	internal static unsafe void hlo(std.bf* a) { }
	internal static unsafe void* hlq(std.be* a) => null;
	internal static unsafe void* hlt(std.be* a) => null;
	internal static unsafe void hlu(std.be* a) { }
	internal static unsafe void hlv(std.be* a, int first, int next, int last) { }
	internal static unsafe void hlw(std.be* a) { }
	internal static unsafe void hlx(std.be* a, int first, int count) { }
	internal static unsafe talk_base.Thread* hoc() => null;
	internal static unsafe void hpg(int a, buzz.XmlElement* e) { }
	internal static unsafe buzz.XmlElement* hto(buzz.XmlElement* a, buzz.QName* name) => null;
	internal static unsafe buzz.XmlChild* htq(buzz.XmlElement* a) => null;
}
