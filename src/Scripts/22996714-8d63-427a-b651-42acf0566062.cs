using System.Net;

public class Script_Instance
{
  /// <summary>
  /// An h1 element holding the text.
  /// </summary>
  private void RunScript(string Text, ref string Html)
  {
    Html = "<h1>" + WebUtility.HtmlEncode(Text) + "</h1>";
  }
}
