/*
 * Static checks for form input, in two layers. The is* checks return a bool, while the GetClean*
 * methods call one of them and, on failure, show a message box and return null, so their callers
 * must test for null. The *2 variants also report success through an out flag. Several checks cast
 * or trim their input and throw on null or on a non-string value. The GetClean* wrappers catch
 * that and treat it as bad input, but GetCleanEmail has no such catch.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace salesperson
{
    class validator
    {
        public validator()
        {   }

        public static Boolean isNumber(Object ob)
        {
            if (ob == null)
                return false;
            else
            {
                String str = (String)ob;
                // A non-string argument throws InvalidCastException at the cast above. Only digits
                // pass: "042" passes, while "-4", "4.2" and "" fail.
                if (Regex.IsMatch(str, "^[0-9]+$"))
                    return true;
                else
                    return false;
            }
        }

        public static Boolean isNumberAllowNull(Object ob)
        {
            if (ob == null)
                return false;
            else
            {
                String str = (String)ob;
                // Null returns false, but an empty or whitespace-only string returns true. So "
                // " passes, while " 5" fails both tests.
                if (Regex.IsMatch(str, "^[0-9]+$") || (str.Trim() == ""))
                    return true;
                else
                    return false;
            }
        }

        public static Boolean isDecimal(Object ob)
        {
            try
            {
                if (ob == null)
                    return false;
                else
                {
                    String str = (String)ob;
                    // Double.Parse follows the current culture and accepts a sign, surrounding
                    // spaces and thousands separators. Only success matters here, and the parsed
                    // value is discarded.
                    double v = Double.Parse(str);
                    return true;
                }
            }
            catch (Exception)
            {
                // Any failure, including a non-string argument, becomes false rather than an
                // exception.
                return false;
            }
        }

        public static bool is_number(object ob)
        {
            if (ob == null)
                return false;
            else
            {
                string a = (string)ob;
                if (Regex.IsMatch(a, "^[0-9]+$"))
                    return true;
                else
                    return false;
            }
        }

        public static String GetCleanNumberBetween(String number, double min, double max)
        {
            // Checked first so that Double.Parse only ever sees digits. Negative input never
            // passes, even when min is below zero.
            if (is_number(number))
            {
                double n = Double.Parse(number);
                // The bounds are inclusive. With min 1 and max 10, "10" is returned as given, and
                // "11" falls through to the message.
                if (n >= min && n <= max)
                    return number;
            }
            MessageBox.Show("Enter a number between " + min + " and " + max + ".", "Invalid Operation");
            return null;
        }

        public static bool isCleanString(string text)
        {
            text = text.Trim();
            // Blank text is rejected after trimming. Then \W\s rejects any non-word character
            // followed by whitespace: "a, b" fails at ", ", and "a  b" fails because a space is
            // itself \W. "a,b" and "a b" pass.
            if (text.Trim() == "")
                return false;
            else if (Regex.IsMatch(text, "\\W\\s"))
                return false;
            else
                return true;
        }

        public static bool isCleanAddress(string text)
        {
            text = text.Trim();
            if (text.Trim() == "")
                return false;
            else if (!Regex.IsMatch(text, "^([a-z]|[A-Z]|[0-9]|( )|,|#|-|_)+$"))
                return false;
            else
                return true;
        }

        public static bool isCleanPassword(string text)
        {
            text = text.Trim();
            if (text.Trim() == "")
                return false;
            else if (!Regex.IsMatch(text, @"^(\d|\w| |@|#|!|>|<)+$"))
                return false;
            else
                return true;
        }

        public static bool isCleanAddressAllowNull(string text)
        {
            // Any non-null text returns true, and a null text throws at Trim.
            text = text.Trim();
            return true;
        }

        public static bool isCleanStringAllowNull(string text)
        {
            // There is no trim and no blank check, so "" passes. Null throws from Regex.IsMatch,
            // and GetCleanStringAllowNull turns that into its message.
            if (Regex.IsMatch(text, "\\W\\s"))
                return false;
            else
                return true;
        }

        public static String GetCleanString(String text)
        {
            try
            {
                // The throw only routes a failed check into the shared catch. That catch also
                // takes exceptions from the check itself, such as a null text in isCleanString.
                // Either way the user sees one message and gets null.
                if (isCleanString(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input format", "Invalid Operation");
                return null;
            }
        }

        public static string GetCleanAddress(string text)
        {
            try
            {
                if (isCleanAddress(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input format", "Invalid Operation");
                return null;
            }
        }

        public static string GetCleanPassword(string text)
        {
            try
            {
                if (isCleanPassword(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid password format", "Invalid Operation");
                return null;
            }
        }

        public static String GetCleanStringAllowNull(String text)
        {
            try
            {
                if (isCleanStringAllowNull(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input format", "Invalid Operation");
                return null;
            }
        }


        public static string GetCleanAddressAllowNull(string text)
        {
            try
            {
                // Only an exception from the check, meaning null text, reaches the message. Every
                // other text is returned unchanged.
                if (isCleanAddressAllowNull(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input format", "Invalid Operation");
                return null;
            }
        }

        public static String GetCleanString2(String text, out bool sign)
        {
            // Set before the try so the out parameter is assigned on every path. It becomes true
            // only when the text is returned.
            sign = false;

            try
            {
                if (isCleanString(text))
                {
                    sign = true;
                    return text;
                }
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid input format", "Invalid Operation");
                return null;
            }
        }

        public static String GetCleanEmail(String text)
        {
            Regex validator = new Regex("^((\\b[(\\w)#-.]*\\b)@(\\b[(\\w)#-.]*\\b).(\\b[(\\w)#-]*\\b))$", RegexOptions.IgnoreCase);
            if (validator.IsMatch(text))
                return text;
            MessageBox.Show("Invalid email address format", "Invalid Operation");
            return null;
        }


        public static String GetCleanDecimal(String text)
        {
            try
            {
                if (isDecimal(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid number format.", "Invalid Operation");
                return null;
            }
        }

        public static String GetCleanNumber(String text)
        {
            try
            {
                // is_number returns false for null, so a null text gets the message rather than an
                // exception.
                if (is_number(text))
                    return text;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid number format.", "Invalid Operation");
                return null;
            }
        }

        public static String GetCleanNumber2(String text, out bool sign)
        {
            sign = false;

            try
            {
                if (is_number(text))
                {
                    sign = true;
                    return text;
                }
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid number format.", "Invalid Operation");
                return null;
            }
        }

        /// <summary>
        /// Empty or blank text shows which field wants a value and returns true.
        /// </summary>
        public static bool isFieldEmpty(string text, string fieldName)
        {
            if (text == null || text.Trim() == "")
            {
                dbase.msg("Provide value for [" + fieldName + "] to proceed.", "", dbase.MSG_WARNING);
                return true;
            }
            return false;
        }
    }
}
