using System.Web;
using System.Web.Script.Serialization;


public class Json
{
    /// <summary>
    /// Function to convert json object to string
    /// </summary>
    public string JsontoString(string obj)
    {
        JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Serializes the string itself, so the result is a quoted and escaped JSON string literal.
        jsSerializer.Serialize(obj, sb);
        return sb.ToString();
    }

    /// <summary>
    /// Function to convert json string to object
    /// </summary>
    public string StringtoJson(string obj)
    {
        JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
        // Parses obj as a Data object; malformed JSON throws from Deserialize.
        Data jsonMarks = jsSerializer.Deserialize<Data>(obj.ToString());
        return jsonMarks.ToString();
    }
   
}
