/*
 * Describes one image record: an external identifier, a numeric id, a height and a URL, each kept
 * in a private field exposed through a get/set property that stores the value unchanged. The
 * fields are hidden from debugger views so each value appears once, through its property. Numeric
 * values start at zero and strings at null until they are assigned.
 */
using System.Diagnostics;

namespace Obsalin
{
  public class IndonetworkUserImages
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _externalId;
    /// <summary>
    /// Because int defaults to 0, an image whose height was never set cannot be told apart from one
    /// explicitly set to 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _height;
    /// <summary>
    /// The id is a long that also defaults to 0, so a zero id may simply mean it was never
    /// assigned.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _id;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _url;

    /// <summary>
    /// These static methods each return a fixed literal and touch no instance field.
    /// </summary>
    public static string d79ee9054254608053f7ff5e31ccf307() => 
      "g1b5cdfg82fa4ab46eedd9eab01a1123";
    public static string gb9b807f686ed259bb4925920cg5f92c() => 
      "gb1g034b83c561b8g7669fff09316086";
    public static string gcgdd42f56993dabdd5191ge157cd1a4() => 
      "g9cecb2682feg7fb06f7g77fbc9cbf94";
    public static string beecc9d2f745491435b5fffa606160bd() => 
      "b5d18cf06cc256b36b621a639cfb29f5";
    public static string gg4ab9d3301455106e6b9g43ff778389() => 
      "cb09480dca958136a5c763461fd9a011";
    public static string ge514188bf4g6cdbb8fecd6cb65gg53c() => 
      "g92c034d8ab411d3828a3eegg11a2agc";
    public static string e4b5ba66fa3df145fa6a645c6b1b6c9a() => 
      "b6cac675ae02ae46a744085c54401058";
    public static string gec04c3a723a77gf4863a76e8ge42020() => 
      "gc47cc49eda401c9d8e854c047fda2bf";
    public static string g2dddb1eg050357ge1fegc68ba8df5ee() => 
      "gf7c223ae3897cgea558baaae33d9fg2";
    public static string c0489582df8c8ddf6cf95da0d3e1ab48() => 
      "c7398a95faad394eb5d33bbff2cf2920";
    public static string e0b127dc0f9327c10ff6143f2a05eac1() => 
      "d12b681f395a5191e6a645827c4ad477";
    public static string bce3e657a53111e3f98dad14cb1bfd80() => 
      "g7d1c3ed89eba01fa3gg87b1f83ebe38";
    public static string fce6202d16383c509a6c42c88fe098e5() => 
      "g47f99171833fcbga24074ge2a079gc3";
    public static string de29a6a0e1ce70ae32ca06d1ceaea75e() => 
      "b4070a441a313d80ceebfe572b1d17c4";
    public static string ec1c2814e0690c432f0238665d26dd5d() => 
      "a9e1238fc09ad12248a95db8a22f302e";
    public static string g25474341g3cgbc4ecd615fg0d4b78f6() => 
      "d020f45d8b48baff358036fa2ade3e0c";
    public static string g1dc92dbe78b9e8eed0909gd8eb204e2() => 
      "g39da97b0g02de51d1c72e29d41b4g80";
    public static string f47dff96a0342b21525eb762d852a952() => 
      "gfag8809abcc2gc458e711d8c199gb6c";

    /// <summary>
    /// The external id is a string kept separate from the numeric id; nothing requires either one
    /// to be set when the other is.
    /// </summary>
    public string external_id
    {
      get => _externalId;
      set => _externalId = value;
    }

    public int height
    {
      get => _height;
      set => _height = value;
    }

    public long id
    {
      get => _id;
      set => _id = value;
    }

    /// <summary>
    /// The URL is stored as given, with no check that it forms a valid URI.
    /// </summary>
    public string url
    {
      get => _url;
      set => _url = value;
    }
  }
}
