namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  using System.CodeDom.Compiler;

  [GeneratedCode("LanguageDesigner", "13.1.581.0")]
  public class JsonExampleTextProvider : IExampleTextProvider
  {
    public string ExampleText
    {
      get { return "{\r\n\t\"id\" : 100,\r\n\t\"message\" : \"Sales target reached.\",\r\n\t\"recipients\" : [\r\n\t\t{\r\n\t\t\t\"name\" : \"Dana Whitfield\",\r\n\t\t\t\"email\" : \"danaw@sample.example\",\r\n\t\t\t\"title\" : \"VP Sales and Marketing\"\r\n\t\t},\r\n\t\t{\r\n\t\t\t\"name\" : \"Lee Marsh\",\r\n\t\t\t\"email\" : \"leem@sample.example\",\r\n\t\t\t\"title\" : \"Sales Manager\"\r\n\t\t},\r\n\t\t{\r\n\t\t\t\"name\" : \"Kim Ostrow\",\r\n\t\t\t\"email\" : \"kimo@sample.example\",\r\n\t\t\t\"title\" : null\r\n\t\t}\r\n\t]\r\n}\r\n"; }
    }
  }
}
