/// <summary>
/// The favourite sets (severity tags) an issue can be in, by index: red, yellow and green.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_SeverityTags {
  public const uint severityTagRed = 0;
  public const uint severityTagYellow = 1;
  public const uint severityTagGreen = 2;
}
