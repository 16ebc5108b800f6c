/*
 * Collects static helpers for an ASP.NET Web Forms site. Most of them read the current request,
 * session or configuration through HttpContext.Current, so they only work while a request is being
 * handled. Conversion helpers turn loosely typed values into numbers, dates, booleans and strings,
 * and fall back to zero, MinValue, false, an empty string or a caller-given default instead of
 * throwing. Date and time helpers reshape digit strings and slash-separated dates. The remaining
 * helpers select list items, reset form controls recursively, register client script, validate and
 * save uploads, build thumbnails, stream downloads and test whether media files exist under fixed
 * virtual folders.
 */
using System;
using System.Web;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

namespace CytaRen.Common
{
    /// <summary>
    /// The class has no fields, so every member works only from its arguments and the current
    /// HttpContext.
    /// </summary>
    public class Utility
    {
        #region Constructor
        public Utility()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Recomputed from the current request on every read; nothing is cached between calls or
        /// requests.
        /// </summary>
        public static string AppPath
        {
            get
            {
                return GetAppPath();
            }
        }
        /// <summary>
        /// The AppSettings indexer returns null for a missing key, so ToString then throws a
        /// NullReferenceException when "AppName" is not configured.
        /// </summary>
        public static string AppName
        {
            get
            {
                return ConfigurationManager.AppSettings["AppName"].ToString();
            }
        }
        #endregion

        #region Common Function
        public static string GetAppPath()
        {
            string port = HttpContext.Current.Request.Url.Port.ToString();
            string scheme = HttpContext.Current.Request.Url.Scheme;

            string path = "";

            // The port comes from an int, so the text is never null here. Ports 80 and 443 are
            // dropped whatever the scheme, and any other port is appended after a colon.
            if (port == null || port == "80" || port == "443")
                port = "";
            else
                port = ":" + port;

            if (scheme == null || scheme == "http")
                scheme = "http://";
            else
                scheme = "https://";

            path = scheme + HttpContext.Current.Request.Url.Host + port + HttpContext.Current.Request.ApplicationPath;

            // Trailing slashes are removed so callers can append "/..." segments, as
            // AddDateControlToPage and SaveTNShotImage do, without doubling the slash.
            path = path.TrimEnd('/');

            return path.Substring(0, path.Length);
        }

        /// <summary>
        /// A session value "UserCountryID" wins over the host. Its text is parsed as a byte, and it
        /// is still returned as 0 when it does not parse, so the host checks below run only when
        /// the session or that key is absent.
        /// </summary>
        public static byte DefaultCountry
        {
            get
            {
                if (HttpContext.Current.Session != null)
                    if (HttpContext.Current.Session["UserCountryID"] != null)
                    return Utility.ToByte(HttpContext.Current.Session["UserCountryID"].ToString());

                // Host substrings are tested in this fixed order, case-insensitively, and the
                // first match decides. A host matching none of them falls back to AppSettings
                // "DefaultCountry", which becomes 0 when missing or not a byte value from 0 to
                // 255.
                if (HttpContext.Current.Request.Url.Host.ToLower().Contains(".do"))
                    return Utility.ToByte(58);
                else if (HttpContext.Current.Request.Url.Host.ToLower().Contains(".pr"))
                    return Utility.ToByte(177);
                else if (HttpContext.Current.Request.Url.Host.ToLower().Contains(".tt"))
                    return Utility.ToByte(218);
                else if (HttpContext.Current.Request.Url.Host.ToLower().Contains(".ve"))
                    return Utility.ToByte(231);
                else
                    return Utility.ToByte(ConfigurationManager.AppSettings["DefaultCountry"]);
            }
        }

        /// <summary>
        /// The two results differ in kind: true gives plain "yes", while false gives an HTML span,
        /// so the result is meant to be written into markup.
        /// </summary>
        public static string GetYesNo(bool val)
        {
            return val ? "yes" : "<span style='color:red'>No</span>";
        }

        public static string GetFormattedBool(bool val, string trueText, string falseText)
        {
            return val ? trueText : falseText;
        }

        /// <summary>
        /// Prepends fillChar until the length reaches digits. For example, LPad("7", "0", 2) gives
        /// "07", and "123" with digits 2 comes back unchanged. A multi-character fillChar is still
        /// added digits − length times, so the result can be longer than digits. A null str throws.
        /// </summary>
        public static string LPad(string str, string fillChar, int digits)
        {
            if (str.Length <= digits)
            {
                for (int i = 0; i < (digits - str.Length); i++)
                    str = fillChar + str;
            }
            return str;
        }

        /// <summary>
        /// Returns the current UTC time as 14 digits: four-digit year, then two-digit month, day,
        /// hour, minute and second. A time of 9:05:03 contributes "090503". Two calls within the
        /// same second return the same code.
        /// </summary>
        public static string GetUniqueCode()
        {
            DateTime datetime = DateTime.UtcNow;
            string strDay = Utility.LPad(datetime.Day.ToString(), "0", 2);
            string strMonth = Utility.LPad(datetime.Month.ToString(), "0", 2);
            string strYear = datetime.Year.ToString();
            string strHour = Utility.LPad(datetime.Hour.ToString(), "0", 2);
            string strMin = Utility.LPad(datetime.Minute.ToString(), "0", 2);
            string strSec = Utility.LPad(datetime.Second.ToString(), "0", 2);
            string strMill = datetime.Millisecond.ToString();
            return string.Concat(strYear, strMonth, strDay, strHour, strMin, strSec);
        }

        /// <summary>
        /// Returns only the UTC date part, in the same order as GetUniqueCode: eight digits, year
        /// then month then day.
        /// </summary>
        public static string GetUniqueCode_Short()
        {
            DateTime datetime = DateTime.UtcNow;
            string strDay = Utility.LPad(datetime.Day.ToString(), "0", 2);
            string strMonth = Utility.LPad(datetime.Month.ToString(), "0", 2);
            string strYear = datetime.Year.ToString();
            return string.Concat(strYear, strMonth, strDay);
        }

        #endregion

        #region Convert Functions
        /// <summary>
        /// Parses val's text with DateTime.TryParse, which uses the current culture. Null and
        /// unparsable input both give DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(object val)
        {
            if (val != null)
            {
                DateTime tryResult;
                return DateTime.TryParse(val.ToString(), out tryResult) ? tryResult : DateTime.MinValue;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// When the text does not parse, alternateVal goes through Convert.ToDateTime, which throws
        /// FormatException if it is not a date itself. A null val skips the alternate and gives
        /// MinValue.
        /// </summary>
        public static DateTime ToDateTime(object val, string alternateVal)
        {
            if (val != null)
            {
                DateTime tryResult;
                return DateTime.TryParse(val.ToString(), out tryResult) ? tryResult : Convert.ToDateTime(alternateVal);
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// As above, a null val returns MinValue rather than alternateVal. Only text that fails to
        /// parse yields the alternate.
        /// </summary>
        public static DateTime ToDateTime(object val, DateTime alternateVal)
        {
            if (val != null)
            {
                DateTime tryResult;
                return DateTime.TryParse(val.ToString(), out tryResult) ? tryResult : alternateVal;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Every TryParse-based converter below goes through this, so null becomes "" and then
        /// fails to parse into that converter's fallback. DBNull.Value also renders as "" and ends
        /// the same way.
        /// </summary>
        public static String ToStr(object val)
        {
            return val == null ? "" : val.ToString();
        }

        /// <summary>
        /// For example, "12" gives 12, while "12.5", "", null or a value beyond the int range gives
        /// alternateVal.
        /// </summary>
        public static int ToInt(object val, int alternateVal)
        {
            int tryResult;
            return int.TryParse(ToStr(val), out tryResult) ? tryResult : alternateVal;
        }

        public static int ToInt(object val)
        {
            int tryResult;
            return int.TryParse(ToStr(val), out tryResult) ? tryResult : 0;
        }

        /// <summary>
        /// Values outside −32768..32767, such as "40000", fail TryParse and return the alternate
        /// instead of overflowing.
        /// </summary>
        public static System.Int16 ToInt16(object val, Int16 alternateVal)
        {
            Int16 tryResult;
            return System.Int16.TryParse(ToStr(val), out tryResult) ? tryResult : alternateVal;
        }

        public static System.Int16 ToInt16(object val)
        {
            Int16 tryResult;
            return Int16.TryParse(ToStr(val), out tryResult) ? tryResult : Convert.ToInt16(0);
        }

        /// <summary>
        /// Behaves the same as ToInt(object, int), because Int32 and int are the same type.
        /// </summary>
        public static System.Int32 ToInt32(object val, Int32 alternateVal)
        {
            Int32 tryResult;
            return System.Int32.TryParse(ToStr(val), out tryResult) ? tryResult : alternateVal;
        }

        public static System.Int32 ToConvertInt32(object val)
        {
            Int32 tryResult;
            return System.Int32.TryParse(ToStr(val), out tryResult) ? tryResult : 0;
        }

        public static System.Int64 ToInt64(object val, Int64 alternateVal)
        {
            Int64 tryResult;
            return System.Int64.TryParse(ToStr(val), out tryResult) ? tryResult : alternateVal;
        }

        public static System.Int64 ToInt64(object val)
        {
            Int64 tryResult;
            return System.Int64.TryParse(ToStr(val), out tryResult) ? tryResult : Convert.ToInt64(0);
        }

        /// <summary>
        /// Double.TryParse uses the current culture, so whether "1,5" or "1.5" parses depends on
        /// the server culture. Failures give 0.
        /// </summary>
        public static Double ToDouble(object val)
        {
            Double tryResult;
            return Double.TryParse(ToStr(val), out tryResult) ? tryResult : 0;
        }

        public static float Tofloat(object val)
        {
            float tryResult;
            return float.TryParse(ToStr(val), out tryResult) ? tryResult : 0;
        }

        public static Decimal ToDecimal(object val)
        {
            Decimal tryResult;
            return Decimal.TryParse(ToStr(val), out tryResult) ? tryResult : new decimal(0);
        }

        /// <summary>
        /// Boolean.TryParse accepts only "true" or "false", ignoring case and surrounding white
        /// space, so "1", "yes" and "" all give false here.
        /// </summary>
        public static bool ToBool(object val)
        {
            Boolean tryResult;
            return Boolean.TryParse(ToStr(val), out tryResult) ? tryResult : false;
        }

        public static bool ToBool(object val, Boolean alternateVal)
        {
            Boolean tryResult;
            return Boolean.TryParse(ToStr(val), out tryResult) ? tryResult : alternateVal;
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 255. "300", "-1" and "2.0" return alternateVal.
        /// </summary>
        public static byte ToByte(object val, byte alternateVal)
        {
            byte tryResult;
            return byte.TryParse(ToStr(val), out tryResult) ? tryResult : alternateVal;
        }

        public static byte ToByte(object val)
        {
            byte tryResult;
            return byte.TryParse(ToStr(val), out tryResult) ? tryResult : (byte)0;
        }

        /// <summary>
        /// DBNull.Value.ToString() is the empty string, so null, DBNull and any value whose text is
        /// empty, including "", count as null here. Other values go through Convert.ToInt32, which,
        /// unlike ToInt, throws on text such as "abc".
        /// </summary>
        public static int IsNullInt(object val)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return 0;
            else
                return Convert.ToInt32(val);
        }

        /// <summary>
        /// Non-null values are returned as the same object, with no conversion.
        /// </summary>
        public static object IsNull(object val, object defaultVal)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return defaultVal;
            else
                return val;
        }

        public static string IsNullStr(object val)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return "";
            else
                return val.ToString();
        }

        public static string IsNullStr(object val, String defaultVal)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return defaultVal;
            else
                return val.ToString();
        }

        /// <summary>
        /// Convert.ToBoolean accepts a bool, a number (nonzero is true) or the text "true"/"false".
        /// Text such as "1" throws FormatException.
        /// </summary>
        public static bool IsNullBool(object val, bool defaultVal)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return defaultVal;
            else
                return Convert.ToBoolean(val);
        }

        public static bool IsNullBool(object val)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return false;
            else
                return Convert.ToBoolean(val);
        }

        /// <summary>
        /// A non-empty value that is not a date makes Convert.ToDateTime throw rather than return
        /// defaultVal.
        /// </summary>
        public static DateTime IsNullDate(object val, DateTime defaultVal)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return defaultVal;
            else
                return Convert.ToDateTime(val);
        }

        public static DateTime IsNullDate(object val)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return DateTime.MinValue;
            else
                return Convert.ToDateTime(val);
        }

        /// <summary>
        /// Empty and null values give 0, while non-numeric text throws from Convert.ToDecimal.
        /// </summary>
        public static decimal IsNullDec(object val)
        {
            if ((val == null) || (val.ToString() == DBNull.Value.ToString()))
                return new decimal(0);
            else
                return Convert.ToDecimal(val);
        }
        /// <summary>
        /// Removes spaces, then rearranges yyyyMMdd digits into "MM/dd/yyyy" for
        /// Convert.ToDateTime, which uses the current culture. The month-first text is read as
        /// intended only where that culture puts the month first. Input of 6 or 7 characters passes
        /// the length check, but Substring(6, 2) then throws ArgumentOutOfRangeException. Shorter
        /// text is parsed as it is.
        /// </summary>
        public static DateTime GetDateFromNumber(string number)
        {
            number = number.Replace(" ", "");
            string dtFormat = number;
            if (number.Length >= 6)
            {
                dtFormat = number.Substring(4, 2).Trim() + "/"
                    + number.Substring(6, 2).Trim() + "/"
                    + number.Substring(0, 4).Trim();
            }

            return Convert.ToDateTime(dtFormat);
        }
        /// <summary>
        /// Same rearrangement, followed by " HH:mm" taken from characters 8–11, so input must have
        /// at least 12 characters once the check passes, or a Substring throws.
        /// </summary>
        public static DateTime GetDateNewsAlertFromNumber(string number)
        {
            number = number.Replace(" ", "");
            string dtFormat = number;
            if (number.Length >= 6)
            {
                dtFormat = number.Substring(4, 2).Trim() + "/"
                    + number.Substring(6, 2).Trim() + "/"
                    + number.Substring(0, 4).Trim() + " " + number.Substring(8, 2).Trim()
                    + ":" + number.Substring(10, 2).Trim();
            }

            return Convert.ToDateTime(dtFormat);
        }

        /// <summary>
        /// Normalizes a slash date to day first. The text before the first space is split at the
        /// slashes, and each part is zero-padded. If the middle part exceeds 12, the first two
        /// parts are swapped. For example, "3/15/yyyy" gives DD "03" and MM "15", so it returns
        /// "15/03/yyyy". "15/3/yyyy" takes MM from "3/" with the slash stripped and also returns
        /// "15/03/yyyy". When both parts are 12 or less, the order is kept.
        /// </summary>
        public static string GetDateDDMMYYY(string dt)
        {
            if (dt == "")
                return "";

            dt = (dt.Contains(" ") ? dt.Substring(0, dt.IndexOf(" ")) : dt);
            dt = dt.Trim();
            string DD = LPad(dt.Substring(0, dt.IndexOf("/")), "0", 2);
            // Takes two characters after the first slash and removes a slash, so both single-digit
            // and two-digit middle parts are handled.
            string MM = LPad(dt.Substring((dt.IndexOf("/") + 1), 2).Replace("/", ""), "0", 2);
            string YYYY = LPad(dt.Substring(dt.LastIndexOf("/") + 1), "0", 4);
            if (Convert.ToInt32(MM) > 12)
                return MM + "/" + DD + "/" + YYYY;
            else
                return DD + "/" + MM + "/" + YYYY;
        }

        /// <summary>
        /// The mirror of GetDateDDMMYYY: it swaps only when the first part exceeds 12, so
        /// "15/3/yyyy" becomes "03/15/yyyy" and "3/15/yyyy" stays "03/15/yyyy". There is no empty
        /// check, so "" reaches Substring(0, −1) and throws.
        /// </summary>
        public static string GetDateMMDDYYY(string dt)
        {
            dt = (dt.Contains(" ") ? dt.Substring(0, dt.IndexOf(" ")) : dt);
            dt = dt.Trim();
            string DD = LPad(dt.Substring(0, dt.IndexOf("/")), "0", 2);
            string MM = LPad(dt.Substring((dt.IndexOf("/") + 1), 2).Replace("/", ""), "0", 2);
            string YYYY = LPad(dt.Substring(dt.LastIndexOf("/") + 1), "0", 4);
            if (Convert.ToInt32(DD) > 12)
                return MM + "/" + DD + "/" + YYYY;
            else
                return DD + "/" + MM + "/" + YYYY;
        }
        #endregion

        #region Time Functions
        /// <summary>
        /// Inserts colons into a digit time. "93005" becomes "9:30:05" and "143005" becomes
        /// "14:30:05". Any other length comes back trimmed but otherwise unchanged.
        /// </summary>
        public static string GetTimeFromNumbers(string t)
        {
            t = t.Trim();
            if (t.Length == 5)
            {
                t = t.Substring(0, 1) + ":" + t.Substring(1, 2) + ":" + t.Substring(3, 2);
            }
            else if (t.Length == 6)
            {
                t = t.Substring(0, 2) + ":" + t.Substring(2, 2) + ":" + t.Substring(4, 2);
            }

            return t;
        }
        #endregion

        #region WEB UI related
        /// <summary>
        /// FindByText is an exact, case-sensitive match and returns null when nothing matches.
        /// IndexOf(null) is then −1, and setting SelectedIndex to −1 clears the selection instead
        /// of failing.
        /// </summary>
        public static void SelectListItemByText(ListControl List, string text)
        {
            ListItem li = List.Items.FindByText(text);
            List.SelectedIndex = List.Items.IndexOf(li);
        }

        /// <summary>
        /// Same pattern as SelectListItemByText, matching on item values instead of display text.
        /// </summary>
        public static void SelectListItem(ListControl List, string value)
        {
            ListItem li = List.Items.FindByValue(value);
            List.SelectedIndex = List.Items.IndexOf(li);
        }
        /// <summary>
        /// The number is compared as its ToString text, so an item value such as "05" does not
        /// match 5.
        /// </summary>
        public static void SelectListItem(ListControl List, int value)
        {
            ListItem li = List.Items.FindByValue(value.ToString());
            List.SelectedIndex = List.Items.IndexOf(li);
        }
        public static void SelectListItem(ListControl List, long value)
        {
            ListItem li = List.Items.FindByValue(value.ToString());
            List.SelectedIndex = List.Items.IndexOf(li);
        }
        /// <summary>
        /// An HtmlSelect is not a ListControl, so it needs its own overload, but the lookup and the
        /// −1 on no-match behave the same.
        /// </summary>
        public static void SelectListItem(HtmlSelect List, string value)
        {
            ListItem li = List.Items.FindByValue(value);
            List.SelectedIndex = List.Items.IndexOf(li);
        }
        /// <summary>
        /// requestVar: 'a' if url scheme is: http://abc.com/new.aspx?a=value
        /// alternateVal: if request value is not passed in URL then set to 'alternateVal' 
        /// </summary>
        public static string GetRequestedVal(string requestVar, string alternateVal)
        {
            // The Request indexer looks in the query string, then form fields, cookies and server
            // variables, so a form field or cookie of the same name is also returned. Both a
            // missing and an empty value yield alternateVal.
            if (HttpContext.Current.Request[requestVar] == null)
            {
                return alternateVal;
            }
            else
            {
                string val = HttpContext.Current.Request[requestVar].ToString();
                return !string.IsNullOrEmpty(val) ? val : alternateVal;
            }
        }

        /// <summary>
        /// Resets a control tree depth-first. A control whose ID equals the ID of any exceptional
        /// control is skipped together with all its children. IDs are compared with ==, so an
        /// exceptional control without an ID matches every control that also lacks one.
        /// </summary>
        public static void ClearForm(Control ctrl, params Control[] exceptionalControls)
        {
            foreach (Control exceptionalControl in exceptionalControls)
            {
                Control exceptionalCtrl = exceptionalControl;
                if (ctrl.ID == exceptionalCtrl.ID)
                    return;
            }

            // RadioButtonList and CheckBoxList are ListControls, so they must be tested before the
            // general ListControl branch. A radio list goes back to its first item, while other
            // lists end with nothing selected. The CheckBox branch also covers RadioButton, which
            // derives from it.
            if (ctrl is TextBox)
            {
                ((TextBox)ctrl).Text = "";
            }
            else if (ctrl is CheckBox)
            {
                ((CheckBox)ctrl).Checked = false;
            }
            else if (ctrl is RadioButtonList)
            {
                ((RadioButtonList)ctrl).SelectedIndex = 0;
            }
            else if (ctrl is CheckBoxList)
            {
                ((CheckBoxList)ctrl).SelectedIndex = -1;
            }
            else if (ctrl is ListControl)
            {
                ((ListControl)ctrl).SelectedIndex = -1;
            }

            // Children of every control that was not skipped are visited, including children of
            // controls that were just cleared.
            foreach (object childControl in ctrl.Controls)
            {
                Control childControl1 = (Control)childControl;
                ClearForm(childControl1, exceptionalControls);
            }
        }

        /// <summary>
        /// Unlike the overload with exceptions, this one also resets Image controls to the
        /// "~/images/noimage.jpg" placeholder. ImageButton derives from Image, so it is tested
        /// first and returns, leaving both the button and any children untouched.
        /// </summary>
        public static void ClearForm(Control ctrl)
        {
            if (ctrl is TextBox)
            {
                ((TextBox)ctrl).Text = "";
            }
            else if (ctrl is CheckBox)
            {
                ((CheckBox)ctrl).Checked = false;
            }
            else if (ctrl is RadioButtonList)
            {
                ((RadioButtonList)ctrl).SelectedIndex = 0;
            }
            else if (ctrl is CheckBoxList)
            {
                ((CheckBoxList)ctrl).SelectedIndex = -1;
            }
            else if (ctrl is ListControl)
            {
                ((ListControl)ctrl).SelectedIndex = -1;
            }
            else if (ctrl is ImageButton)
            {
                return;
            }
            else if (ctrl is Image)
            {
                ((Image)ctrl).ImageUrl = "~/images/noimage.jpg";
            }

            foreach (Control childControl in ctrl.Controls)
            {
                ClearForm(childControl);
            }
        }

        #endregion

        #region Alert Messages
        /// <summary>
        /// The returned confirm result cancels the click's postback when the user chooses Cancel.
        /// strMessage is placed between single quotes exactly as given, so it must not contain an
        /// unescaped single quote or a line break.
        /// </summary>
        public static void CreateConfirmBox(ref System.Web.UI.WebControls.Button btn, string strMessage)
        {
            btn.Attributes.Add("onclick", "return confirm('" + strMessage + "');");
        }
        public static void CreateConfirmBox(ref System.Web.UI.WebControls.LinkButton btn, string strMessage)
        {
            btn.Attributes.Add("onclick", "return confirm('" + strMessage + "');");
        }

        /// <summary>
        /// Shows strMessage in a browser alert after the page loads. RegisterStartupScript ignores
        /// a second registration with the same type and key, so only the first message per strKey
        /// appears. The same single-quote rule as CreateConfirmBox applies.
        /// </summary>
        public static void CreateMessageAlert(Page aspxPage, string strMessage, string strKey)
        {
            string strScript = "<script language=JavaScript>alert('" + strMessage + "')</script>";
            if (!aspxPage.ClientScript.IsStartupScriptRegistered(strKey))
            {
                aspxPage.ClientScript.RegisterStartupScript(typeof(string), strKey, strScript);
            }
        }
        /// <summary>
        /// sender is cast to WebControl, so passing any other object throws InvalidCastException.
        /// The window opens at a fixed size and position.
        /// </summary>
        public static void CreatePopUpWindow(ref object sender, string url)
        {
            ((WebControl)sender).Attributes.Add("onclick", "window.open('" + url + "','_blank','width=450, height=450, left=200, top=50');");
        }
        /// <summary>
        /// Wraps arbitrary script text in a script element and registers it as a startup script
        /// under typeof(string) and strKey, the same key space used by CreateMessageAlert and
        /// CloseWindow.
        /// </summary>
        public static void RunJavaScript(Page aspxPage, string Script, string strKey)
        {
            string strScript = "<script language=JavaScript>" + Script + "</script>";
            if (!aspxPage.ClientScript.IsStartupScriptRegistered(strKey))
            {
                aspxPage.ClientScript.RegisterStartupScript(typeof(string), strKey, strScript);
            }
        }

        /// <summary>
        /// Registered under the fixed key "ctrlFocus", so only the first control passed during a
        /// page's life gets the focus script.
        /// </summary>
        public static void SetFocusCtrl(ref Page aspxPage, Control ctrl)
        {
            string strscript = "<SCRIPT language='javascript'>document.getElementById('" + ctrl.ClientID + "').focus() </SCRIPT>";
            aspxPage.ClientScript.RegisterClientScriptBlock(typeof(string), "ctrlFocus", strscript);
        }

        public static void PageNavigation(ref Page aspxPage, string loc)
        {
            string strScript = "<script language=JavaScript>";
            strScript += "location.href='#" + loc + "'";
            strScript += "</script>";
        }
        #endregion

        #region Window Functions
        /// <summary>
        /// "str".GetType() is typeof(string), and the key is always "strKey", so calling this twice
        /// in one request registers one script. Any RunJavaScript or CreateMessageAlert call that
        /// uses "strKey" collides with it.
        /// </summary>
        public static void CloseWindow(Page AspxPage)
        {
            string script = "";
            script = "<script language=javascript>window.close();</script>";
            string str = "strKey";
            AspxPage.ClientScript.RegisterStartupScript("str".GetType(), str, script);
        }

        /// <summary>
        /// Removes every "&lt;...&gt;" run, so "&lt;b&gt;Hi&lt;/b&gt;" becomes "Hi". Entities such
        /// as "&amp;amp;" are left as they are. Null and empty text give "".
        /// </summary>
        private static string RemoveHTML(string Text)
        {
            if ((Text == null) || string.IsNullOrEmpty(Text))
                return "";
            else
            {
                System.Text.RegularExpressions.Regex r = 
                    new System.Text.RegularExpressions.Regex("<[^>]*>");
                return r.Replace(Text, "");
            }
        }

        #endregion

        #region File Related

        /// <summary>
        /// The extension is whatever follows the last dot, compared case-insensitively, so
        /// "report.final.XLS" passes. A name with no dot uses the whole name, so a bare "zip" also
        /// returns true.
        /// </summary>
        public static bool IsValidFileExtension(string sFile)
        {

            string Ext = sFile.Substring(sFile.LastIndexOf(".") + 1);

            switch (Ext.ToUpper())
            {
                case "ZIP":
                case "RAR":
                case "DOC":
                case "RTF":
                case "XLS":
                case "CSV":
                case "HTM":
                case "HTML":
                case "PNG":
                case "GIF":
                case "JPG":
                case "JPEG":
                case "TIF":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The same last-dot rule, limited to the five image extensions.
        /// </summary>
        public static bool IsValidImageFileExtension(string sFile)
        {
            string Ext = sFile.Substring(sFile.LastIndexOf(".") + 1);
            switch (Ext.ToUpper())
            {
                case "JPG":
                case "PNG":
                case "GIF":
                case "JPEG":
                case "TIF":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false only when nothing was posted. An invalid extension or size throws an
        /// Exception whose message is meant for the user, so callers must catch it.
        /// </summary>
        public static bool IsValidFileToUpload(FileUpload file1, string ValidExtentions, int MaxFileSizeInMB)
        {
            if (file1.PostedFile != null)
            {
                // get file name,file content type and file length
                string FileName = file1.PostedFile.FileName.Substring(file1.PostedFile.FileName.LastIndexOf("\\") + 1);
                // The name is cut after the last backslash because a browser may send the full
                // client-side path.
                string ContentType = file1.PostedFile.ContentType;
                int FileLength = file1.PostedFile.ContentLength;

                // validate file extension
                if (!IsValidFileExtension(FileName))
                    throw new Exception("Not a valid file extension for current operation");

                // validate file size against the given limit in MB
                if (FileLength <= 0 | FileName == null | FileName == string.Empty |
                    (((FileLength / 1024) / 1024) > MaxFileSizeInMB))
                {
                    throw new Exception("Invalid File Size or File Name");
                }

                return true;
            }

            return false;

        }

        /// <summary>
        /// Same check as IsValidImageFileExtension, done by looping over an array.
        /// </summary>
        public static bool IsValidImageExtension(string sFile)
        {
            string Ext = sFile.Substring(sFile.LastIndexOf(".") + 1);
            string[] ValidExt = { "PNG", "GIF", "JPG", "JPEG", "TIF" };

            foreach (string ext in ValidExt)
                if (Ext.ToUpper() == ext)
                    return true;

            return false;

        }

        /// <summary>
        /// Accepts both the older and the newer Office extensions, plus PDF, TXT and RTF.
        /// </summary>
        public static bool IsValidDocExtension(string sFile)
        {
            string Ext = sFile.Substring(sFile.LastIndexOf(".") + 1);
            string[] ValidExt = { "DOC", "DOCX", "XLS", "XLSX", "PPS", "PPSX", "PDF", "TXT", "RTF" };
            foreach (string ext in ValidExt)
                if (Ext.ToUpper() == ext)
                    return true;

            return false;

        }

        /// <summary>
        /// The extension is checked first, and a wrong one throws instead of returning false. The
        /// size rule is the same whole-megabyte test as in IsValidFileToUpload. The method returns
        /// false only when no file was posted.
        /// </summary>
        public static bool IsValidImageFile(FileUpload file1, int MaxFileSizeInMB)
        {
            if (file1.PostedFile != null)
            {
                // get file name,file content type and file length
                string FileName = file1.PostedFile.FileName.Substring(file1.PostedFile.FileName.LastIndexOf("\\") + 1);
                string ContentType = file1.PostedFile.ContentType;
                int FileLength = file1.PostedFile.ContentLength;

                // validate wether file contain image only or not
                if (IsValidImageExtension(FileName))
                {
                    if (FileLength <= 0 | FileName == null | FileName == string.Empty |
                        (((FileLength / 1024) / 1024) > MaxFileSizeInMB))
                    {
                        throw new Exception("Not a valid File size or File name");
                    }

                    return true;
                }
                else
                {
                    throw new Exception("Invalid image extension to upload");
                }

            }

            return false;
        }

        /// <summary>
        /// The document counterpart of IsValidImageFile, with the same throw-or-true contract and
        /// the same size rule.
        /// </summary>
        public static bool IsValidDocFile(FileUpload file1, int MaxFileSizeInMB)
        {
            if (file1.PostedFile != null)
            {
                // get file name,file content type and file length
                string FileName = file1.PostedFile.FileName.Substring(file1.PostedFile.FileName.LastIndexOf("\\") + 1);
                string ContentType = file1.PostedFile.ContentType;
                int FileLength = file1.PostedFile.ContentLength;

                // validate wether file is a document or not
                if (IsValidDocExtension(FileName))
                {
                    if (FileLength <= 0 | FileName == null | FileName == string.Empty |
                        (((FileLength / 1024) / 1024) > MaxFileSizeInMB))
                    {
                        throw new Exception("Not a valid File size or File name");
                    }

                    return true;
                }
                else
                {
                    throw new Exception("Invalid doc extension to upload");
                }

            }

            return false;

        }

        /// <summary>
        /// Exists only because GetThumbnailImage requires an abort delegate. Returning false means
        /// the thumbnail is never aborted.
        /// </summary>
        private static bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// url is a physical file path and DestinationFolder is a virtual folder. The method scales
        /// the image to fit within maxW × maxH while keeping its aspect ratio. It then writes the
        /// thumbnail to "tn/" and the full image to "shot/" under the source file name, and deletes
        /// the source. For example, 800×600 with maxW 200 and maxH 100 gives ratio 0.75 and height
        /// 150. Height is then cut to 100, width becomes 133 and height becomes 99, so the
        /// thumbnail is 133×99.
        /// </summary>
        private static bool SaveTNShotImage(int maxH, int maxW, string url, string DestinationFolder)
        {
            System.Drawing.Image TNimage, image = null;
            string fullName = null;
            int Height, Width = 0;
            int t = 0;
            decimal ratio = 0;

            try
            {
                image = System.Drawing.Image.FromFile(url);
            }
            catch (Exception)
            {
                image = System.Drawing.Image.FromFile(HttpContext.Current.Server.MapPath(AppPath + "/images/noimage.jpg"));
            }

            fullName = Path.GetFileName(url);

            Height = image.Height;
            Width = image.Width;
            // The ratio is height over width, first computed in float and then held as decimal for
            // the later divisions.
            ratio = (decimal)((float)Height / (float)Width);

            // The first pass fits the width. The second pass, below, shrinks the height to maxH
            // when it is taller and recomputes the width from the ratio.
            Width = maxW; Height = (int)((ratio) * maxW);

            // verify by height
            if (Height > maxH)
            {
                t = Height - maxH;
            }

            Height = Height - t;
            Width = (int)((decimal)Height / ratio);
            if (Width > maxW)
            {
                t = Width - maxW;
            }

            // The height is recomputed from the final width, and truncation can lower it by one,
            // as in the 133×99 example.
            Height = (int)((decimal)Width * ratio);

            System.Drawing.Image.GetThumbnailImageAbort dummyCallBack = null;
            dummyCallBack = new System.Drawing.Image.GetThumbnailImageAbort(Utility.ThumbnailCallback);
            TNimage = image.GetThumbnailImage(Width, Height, dummyCallBack, System.IntPtr.Zero);

            try
            {
                // before saving the shot image and tn image, delete files if those are existed already
                File.Delete(HttpContext.Current.Server.MapPath(DestinationFolder + "/tn/" + fullName));
                File.Delete(HttpContext.Current.Server.MapPath(DestinationFolder + "/shot/" + fullName));

                // save tn and shot images
                TNimage.Save(HttpContext.Current.Server.MapPath(DestinationFolder + "/tn/" + fullName));
                image.Save(HttpContext.Current.Server.MapPath(DestinationFolder + "/shot/" + fullName));

                // dispose exisiting resources
                TNimage.Dispose();
                image.Dispose();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.Flush();

                // delete the image file after successfully uploaded
                File.Delete(url);
            }
            catch (Exception ex)
            {
                // On failure, the images are still disposed and the source file still deleted
                // before the exception is rethrown to the caller.
                TNimage.Dispose();
                image.Dispose();
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.Flush();

                // delete the uploaded image file
                File.Delete(url);

                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Validates the upload with IsValidImageFile, then saves it under RemotePath, a virtual
        /// folder that should end with a slash. If validation throws, its message goes to msg and
        /// defaultFileName is returned without saving anything. On success, the saved name is
        /// returned.
        /// </summary>
        public static string UploadImage(FileUpload file, string RemotePath, string NewFileName, string defaultFileName,
            bool CreateTNShot, int tnMaxW, int tnMaxH, int maxSizeInMB, out string msg)
        {
            string ImageName = defaultFileName;

            // check valid image file for uploading
            try
            {
                if (!Utility.IsValidImageFile(file, maxSizeInMB))
                    msg = "Not a valid image file to upload";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return ImageName;
            }

            // now upload image
            try
            {
                int num = 0;
                string name = null;
                string path = null;
                string strExt = null;
                string imageUrl = null;
                path = file.FileName;
                // Cuts any client path at the last backslash, so "C:\pics\a.PNG" becomes "a.PNG".
                num = path.LastIndexOf("\\");
                name = path.Substring(num + 1);
                strExt = name.Substring(name.LastIndexOf(".") + 1);

                // new file name should be remote path with new name if NewFileName is passed 
                if (string.IsNullOrEmpty(NewFileName))
                {
                    imageUrl = RemotePath + name;
                    ImageName = name;
                }
                else
                {
                    imageUrl = RemotePath + NewFileName + "." + strExt;
                    ImageName = NewFileName + "." + strExt;
                }

                // get remote path to upload image for specification of calling page.
                // save image to the designated REMOTE server
                file.PostedFile.SaveAs(HttpContext.Current.Server.MapPath(imageUrl));
                file.PostedFile.InputStream.Dispose();

                // save shot/tn if required
                if (CreateTNShot)
                {
                    SaveTNShotImage(tnMaxH, tnMaxW, HttpContext.Current.Server.MapPath(imageUrl), RemotePath);
                }

                msg = "Image saved successfully";
            }
            catch (Exception ex)
            {
                // A save failure sets msg and then rethrows as a new Exception carrying the same
                // message.
                msg = ex.Message;
                throw new Exception(ex.Message);
            }


            return ImageName;

        }

        /// <summary>
        /// ServerPath goes to SaveAs without MapPath, so it must be a physical folder path ending
        /// in a separator. An empty newName keeps the original base name, and the original
        /// extension is always appended. The method either returns true or throws.
        /// </summary>
        public static bool UploadFile(FileUpload File1, string ServerPath, string newName)
        {

            string name = System.IO.Path.GetFileName(File1.PostedFile.FileName);
            string extension_file = System.IO.Path.GetExtension(name);
            string extrasname = (newName == "" ? System.IO.Path.GetFileNameWithoutExtension(name) : newName);
            File1.PostedFile.SaveAs(ServerPath + extrasname + extension_file);
            return true;
        }

        /// <summary>
        /// fname is a virtual path. The content type is chosen from a few known extensions, and any
        /// other extension leaves the response's current type in place. forceDownload adds an
        /// attachment header so the browser saves the file instead of showing it.
        /// </summary>
        public static void DownloadFile(string fname, bool forceDownload)
        {
            string path = HttpContext.Current.Server.MapPath(fname);
            string name = System.IO.Path.GetFileName(path);
            string ext = System.IO.Path.GetExtension(path);
            string type = "";
            // set known types based on file extension
            if (ext != null)
            {
                switch (ext.ToLower())
                {
                    case ".wmv":
                    case ".mpg":
                    case ".mpeg":
                    case ".avi":
                    case ".swf":
                        type = "video/mp4";
                        break;

                    case ".wma":
                    case ".mp3":
                        type = "audio/mp3";
                        break;

                    case ".jpg":
                    case ".jpeg":
                    case ".gif":
                    case ".png":
                        type = "image/jpeg";
                        break;
                }
            }

            if (forceDownload)
            {
                HttpContext.Current.Response.AppendHeader("content-disposition",
                    "attachment; filename=" + name);
            }
            if (type != "") HttpContext.Current.Response.ContentType = type;
            HttpContext.Current.Response.WriteFile(path);
            // Response.End ends the request by throwing ThreadAbortException, so caller code after
            // this call does not run.
            HttpContext.Current.Response.End();
        }


        #endregion

        #region Calendar Control

        /// <summary>
        /// Adds one Literal to the page head. It holds calendar stylesheets and scripts from
        /// AppPath + "/js/calendar/" and an inline checkDate function with the source/arguments
        /// signature used by client-side custom validators. checkDate calls isDate, which the
        /// Literal does not define, and treats an empty result as valid. Page.Header is null
        /// without a server-side head element, and then this throws.
        /// </summary>
        public static void AddDateControlToPage(Page aspxPage)
        {
            // add style
            // -----------------------------------------------
            Literal lit = new Literal();
            // (char)9 is a tab. It is placed between the pieces only to separate them in the
            // rendered source.
            lit.Text = (char)9 + "";

            lit.Text += "<link title='blue' href='" + AppPath + "/js/calendar/calendar-blue.css' media=all type='text/css' rel='Stylesheet' /> " + (char)9;
            lit.Text += "<link title='system' href='" + AppPath + "/js/calendar/calendar-system.css' media='all' type='text/css' rel='stylesheet' />" + (char)9;
            lit.Text += "<script language='javascript' src='" + AppPath + "/js/calendar/general.js' type='text/javascript'></script> " + (char)9;
            lit.Text += "<script language='javascript' src='" + AppPath + "/js/calendar/calendar.js' type='text/javascript'></script> " + (char)9;
            lit.Text += "<script language='javascript' src='" + AppPath + "/js/calendar/calendar-en.js' type='text/javascript'></script> " + (char)9;
            lit.Text += "<script language='javascript' src='" + AppPath + "/js/calendar/calendar-nas.js' type='text/javascript'></script>" + (char)9;
            lit.Text += "<script language='javascript' src='" + AppPath + "/js/calendar/disable_cr.js' type='text/javascript'></script> " + (char)9;

            //calender validation
            // -----------------------------------------------
            lit.Text += "<!--start date check--> " + (char)9;
            lit.Text += "<script type=\"text/javascript\"> " + (char)9;
            lit.Text += "function checkDate(source, arguments) " + (char)9;
            lit.Text += "{ " + (char)9;
            lit.Text += "var txtResponse = isDate(arguments.Value); " + (char)9;
            lit.Text += "if(txtResponse == \"\") " + (char)9;
            lit.Text += "{ " + (char)9;
            lit.Text += "    arguments.IsValid=true; " + (char)9;
            lit.Text += "} " + (char)9;
            lit.Text += " else " + (char)9;
            lit.Text += "{ " + (char)9;
            lit.Text += "    arguments.IsValid=false; " + (char)9;
            lit.Text += "} " + (char)9;
            lit.Text += "} " + (char)9;
            lit.Text += "</script> " + (char)9;
            lit.Text += "<!--end date check--> " + (char)9;

            aspxPage.Header.Controls.Add(lit);
        }
        #endregion
        #region "Media Files"
        /// <summary>
        /// An empty name returns false without touching the disk. Otherwise the virtual path is
        /// mapped and tested with File.Exists, which also returns false for directories.
        /// </summary>
        public static bool CheckFileAvailability(string fileNameWithPath)
        {
            if (fileNameWithPath == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath(fileNameWithPath));
        }
        /// <summary>
        /// Each Check…Availability helper below uses the same pattern: an empty name gives false,
        /// and otherwise the method tests whether the file exists in a fixed virtual folder.
        /// </summary>
        public static bool CheckVideoAvailability(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/videos/" + fileName));
        }
        public static bool CheckRadioAvailability(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/radio/" + fileName));
        }
        public static bool CheckCableAvailability(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/radio/" + fileName));
        }
        public static bool CheckPressAvailability(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/press/" + fileName));
        }
        /// <summary>
        /// The first two characters of RFDate choose a month folder. "1/" to "9/" cover
        /// single-digit months written month first, and "10" to "12" cover the rest. For example,
        /// "3/15/yyyy" looks in "~/internet/March/". A zero-padded "03/..." matches no case and
        /// returns false, and RFDate shorter than two characters makes Substring throw.
        /// </summary>
        public static bool CheckInternetAvailability(string fileName, string RFDate)
        {
            bool isInternetFilePresent = false;
            if (fileName == "") return false;
            else
            {
                RFDate = RFDate.Substring(0, 2);
                switch (RFDate)
                {
                    case "1/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/January/" + fileName));
                        break;

                    case "2/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/February/" + fileName));
                        break;

                    case "3/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/March/" + fileName));
                        break;

                    case "4/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/April/" + fileName));
                        break;

                    case "5/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/May/" + fileName));
                        break;

                    case "6/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/June/" + fileName));
                        break;

                    case "7/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/July/" + fileName));
                        break;

                    case "8/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/August/" + fileName));
                        break;

                    case "9/":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/September/" + fileName));
                        break;

                    case "10":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/October/" + fileName));
                        break;

                    case "11":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/November/" + fileName));
                        break;

                    case "12":
                        isInternetFilePresent = System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/internet/December/" + fileName));
                        break;
                }
                return (isInternetFilePresent);
            }
        }
        /// <summary>
        /// Unlike the other checks, this returns its result through a conditional expression, but
        /// it follows the same rule: empty gives false, otherwise it checks "~/NewsAlert/".
        /// </summary>
        public static bool CheckInternetAvailabilityNewsAlert(string fileName)
        {

            bool isInternetFilePresent = (fileName == "") ? false :
                System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/NewsAlert/" + fileName));

            return (isInternetFilePresent);
        }
        public static bool CheckOutDoorAvailability(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/outdoor/" + fileName));
        }




        public static bool CheckOutDoorStreetAvailability(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/outdoor-street/" + fileName));
        }

        #endregion
        #region "Get Media File"
        /// <summary>
        /// Builds an image name of two-digit year, month and day, then mediaCode padded to two
        /// digits, then pressBodyCode unpadded, then the page number and ".JPG". When
        /// DefaultCountry is 218 the page is padded to three digits, and otherwise to two. For
        /// example, media 5, body 3 and page 7 give "0537.JPG" after the date, or "05307.JPG" for
        /// 218. Longer values are not cut, so they shift the later fields.
        /// </summary>
        public static string GetPressFile(System.DateTime rfDate, int mediaCode, int pressBodyCode, int pageNumber)
        {
            if (DefaultCountry == 218)
            {//TT

                return rfDate.Year.ToString().Substring(2) + Utility.LPad(rfDate.Month.ToString(), "0", 2) + Utility.LPad(rfDate.Day.ToString(), "0", 2) +
                     Utility.LPad(mediaCode.ToString(), "0", 2) + pressBodyCode + Utility.LPad(pageNumber.ToString(), "0", 3) + ".JPG";
            }
            else
            {
                return rfDate.Year.ToString().Substring(2) + Utility.LPad(rfDate.Month.ToString(), "0", 2) + Utility.LPad(rfDate.Day.ToString(), "0", 2) +
                    Utility.LPad(mediaCode.ToString(), "0", 2) + pressBodyCode + Utility.LPad(pageNumber.ToString(), "0", 2) + ".JPG";
            }
        }
        /// <summary>
        /// The amount is appended as given, with no number formatting. Country 218 gets "TT$ ", and
        /// 58 as well as every unmatched value get "RD$ ".
        /// </summary>
        public static string GetCurrency(string amount)
        {
            switch (AppUser.GetCountry())
            {
                case 58:
                    return "RD$ " + amount;

                case 218:
                    return "TT$ " + amount;
            }

            return "RD$ " + amount;
        }

        /// <summary>
        /// All three NewsAlert checks below look in the same "~/NewsAlert/" folder, whatever the
        /// media type.
        /// </summary>
        public static bool CheckVideoAvailabilityNewsAlert(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/NewsAlert/" + fileName));

        }
        public static bool CheckRadioAvailabilityNewsAlert(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/NewsAlert/" + fileName));
        }

        public static bool CheckPressAvailabilityNewsAlert(string fileName)
        {
            if (fileName == "") return false;
            else return System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/NewsAlert/" + fileName));
        }

        #endregion


        /// <summary>
        /// Compares the session "UserID" text with val exactly. A missing "UserID" key makes
        /// ToString throw a NullReferenceException rather than returning falseText.
        /// </summary>
        public static string GetFormattedBoolID(string val, string trueText, string falseText)
        {
            if (HttpContext.Current.Session["UserID"].ToString() == val)
            {
                return trueText;
            }
            else
                return falseText;

        }
    }
}
