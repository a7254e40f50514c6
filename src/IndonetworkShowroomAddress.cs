/*
 * Holds one postal address together with map coordinates as plain text values. Each private field
 * backs exactly one public property whose getter returns the field and whose setter overwrites it,
 * with no validation, conversion or change notification. A new instance has every value null until
 * it is assigned. The properties can be set in any order, and nothing links one value to another,
 * so a partly filled address is a valid state.
 */
using System.Diagnostics;

namespace Obsalin
{
  public class IndonetworkShowroomAddress
  {
    /// <summary>
    /// Hiding each backing field from the debugger's variable windows means an inspected instance
    /// shows each value once, through its property, instead of twice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _pincode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _addressLine1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _addressLine2;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _locality;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _city;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _state;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _latitude;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _longitude;

    /// <summary>
    /// Each of these static methods returns the same fixed literal on every call and reads no
    /// instance state, so calling them has no effect on the address values.
    /// </summary>
    public static string ge7548d6ce2561ef57d4cd0297cf2d12() => 
      "g06ffd7d3a6bf5g3a91dgd1g5cgf5c2g";
    public static string g7a557cdeg162dg5bfcff4ea58bgbg1g() => 
      "a3d964d00c9db10047f3748f4faec095";
    public static string bddf82da76d4c7bc7e5d6b809716b507() => 
      "a80e348dee9c770e4a8e3c88a2080f91";
    public static string g7g8d18c4ed1f85cab778d7912fc4a65() => 
      "g35c00gfgc68gf30e23cge3d441g2a34";
    public static string gfggcc27c5a07ddd57a01bf69ag15bce() => 
      "ggff870b928885257612cb54aa7f0797";
    public static string ge3efe8g3f2fffbfe1f8fceaac684d49() => 
      "ae1001e1cf18fb3010d00c3067ee6593";
    public static string g3eg4f5423654g601gf1gbb31g99a61a() => 
      "gabg11g72d8a3739a3eea1f3dg150g39";
    public static string d1d0fad1531202f432c1ed051d9f3db0() => 
      "g70egb256gd447bce99f77968732d5g4";
    public static string gg9g6d0781gb4gbdccfbgb78614g7c46() => 
      "d9f7dd4c4a29a6bb989945e1ac1d68f8";
    public static string ga1g4261ga4d2a8763egea10cfbcb268() => 
      "gg1d73g9ca7b40906ee03b85cg50g59c";
    public static string g2b03f82ag89eeb59fga313e249a99b7() => 
      "g0eage0a1ff2b27172105383b4ag05f4";
    public static string c4dd8eda39dc3d438daeb790e4079283() => 
      "geee70ade7045cb010b6cdb537696ad3";
    public static string g9d2033e277ae23b93dc36df5e7623ce() => 
      "gaa59ag4b8cg767a0dabgg9a8992930d";
    public static string gbb55252a5cae377g8c991b82c4237fe() => 
      "g4262gde140481e1a03fff30d4220169";
    public static string g85g69323ebe3b048dcf2d3023258a34() => 
      "g87f4c11g7a81ee69f72c8bd0a9f3gf2";
    public static string g44328e626g4daaa7a7c3a33g11056c7() => 
      "fde336720ed9c4e2698299d3b0c6ca22";
    public static string eeef6f52dde13bade82320e1ad21a329() => 
      "g907f753ccf5d67415b2ad9eed55bbbb";
    public static string ge0dgef9680c0e79a49f6g277fc7b0fa() => 
      "geabeg25f2dgdb7g34d6242c48e2ce22";
    public static string g1c47g467cfg0e44950b9a5aagc33cg1() => 
      "e7b0e4698ae04a309cc75ab5af71cd18";
    public static string g1d6ga947g52gge9eff6482138c23118() => 
      "da47048d8d3cb99e2a56ffb0c586f505";
    public static string g282a90261g12f93g0acfdbb3bg7fa53() => 
      "ea07224835f00145de5329830c7bc310";
    public static string gcf05g3b8f01b9abec3a91f9594822gb() => 
      "ge3b2fb791fc555294ge089gfa9ea4ed";
    public static string de399b0e4bf772ddb196c12cda176ae5() => 
      "g6921cc2g15e172e1ge3cf6c140f73ag";
    public static string e61916626122ba2ff1eeead864fda374() => 
      "gf7b4d91f4d49e536ac58e29862g72c5";
    public static string a0fc3d2c9944ce4f998cc56fcd1db95d() => 
      "g66ga725c4ab2ad7bd80e2c734b645gc";
    public static string f35d46f1fbfe50b6e53327507694eb39() => 
      "ccf5235346cd1cd873628d2bec647859";
    public static string ge55ddddf1a5dc0b3888dgb83e77c389() => 
      "gd3g4c0f7b7f5366314ga47a5e80a27a";
    public static string f438a4ca70d90533907591e74443a695() => 
      "g493e257fc0c14e3c004gc9gegacff2c";
    public static string abd068c5c79a5ba2a03ea13b277bbe59() => 
      "g8249e2b61dg6c61eg41e4bbd1785905";
    public static string c33b2d21aa7777fd475d473fd54f5bbb() => 
      "ba3d6746159ade7f184b0fb44e8d33f8";
    public static string g1g5282g3309ba65b9b5e5b8408fdc85() => 
      "d129f478e85cb712cdff0d4ef023d02e";
    public static string f482613e7aafee957ec9d47b0f219cf1() => 
      "gcc9257gg8gec1ef3a0c34844bc1gb9a";
    public static string gae1c7bgcbbcbe45f1845g4gab9d68a7() => 
      "g2b187fc3f9ea789af98c44g5e7ga397";
    public static string e81d40263e5c3942251b1945974809af() => 
      "g80e955afdgb6d45bdab671ecbe22001";

    /// <summary>
    /// The postal code is kept as a string, so leading zeros survive, but nothing checks its digits
    /// or length; null or empty is accepted.
    /// </summary>
    public string Pincode
    {
      get => _pincode;
      set => _pincode = value;
    }

    /// <summary>
    /// The two address lines are independent: the second may be set while the first stays null.
    /// </summary>
    public string addressLine1
    {
      get => _addressLine1;
      set => _addressLine1 = value;
    }

    public string addressLine2
    {
      get => _addressLine2;
      set => _addressLine2 = value;
    }

    /// <summary>
    /// Locality, city and state are free text with no trimming or case normalisation, so "Delhi"
    /// and "delhi " are stored as different values.
    /// </summary>
    public string locality
    {
      get => _locality;
      set => _locality = value;
    }

    public string city
    {
      get => _city;
      set => _city = value;
    }

    public string state
    {
      get => _state;
      set => _state = value;
    }

    /// <summary>
    /// Latitude is stored as text, not a number, and is never parsed or range-checked, so "91" or
    /// "abc" is held unchanged; callers converting it to double must handle parse failures
    /// themselves.
    /// </summary>
    public string latitude
    {
      get => _latitude;
      set => _latitude = value;
    }

    /// <summary>
    /// Setting longitude does not touch latitude, so a pair can be left half-filled, for example
    /// with longitude set and latitude still null on a new instance.
    /// </summary>
    public string longitude
    {
      get => _longitude;
      set => _longitude = value;
    }
  }
}
