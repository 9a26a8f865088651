/*
 * Converts loosely typed values, such as boxed objects or text, into bool, long, int, string,
 * double and decimal through static methods that each share one pattern: null or empty text gives
 * the type's zero value, a value already of the target type is unboxed directly, and anything else
 * is parsed from its ToString text. Failed conversions also fall back to zero or false instead of
 * throwing.
 */
using System;

namespace ScreenShot.Code
{
    public class CheckData
    {
        /// <summary>
        /// Accepts a real bool, the exact texts "1" and "0", or whatever bool.Parse accepts (such
        /// as "True" or "false" in any letter case); for example "yes" makes bool.Parse throw and
        /// the method returns false.
        /// </summary>
        public static bool Check_Bool(object _o)
        {
          bool vb = false;
          bool IsType = false;
          bool IsTrueText = false;
          bool lp = false;
          try
            {
              if(_o == null || string.IsNullOrEmpty(_o.ToString()))
                {
                    vb = false;
                }
              else
                {
                  IsType = typeof(bool) == _o.GetType();
                  if(IsType)
                    {
                      vb = (bool)_o;
                    }
                  else
                    {
                      IsTrueText = string.Compare(_o.ToString(), "1") == 0;
                      if(IsTrueText)
                        {
                          vb = true;
                        }
                      else
                        {
                          lp = string.Compare(_o.ToString(), "0") == 0;
                          if(lp)
                            {
                              vb = false;
                            }
                          else
                            {
                              vb = bool.Parse(_o.ToString());
                            }
                        }
                    }
                }
            }
          catch(Exception ex)
            {
                // The message records the runtime type and the raw value so a failed conversion
                // can be traced, and the result still falls back to false.
                System.Diagnostics.Debug.WriteLine("Check_Bool " + ex.ToString() + ", Value:" + _o.GetType().ToString() + ", Value:" + _o);
              vb = false;
            }
          return vb;
        }

        /// <summary>
        /// A boxed int is not of type long, so it takes the parse path: 5 becomes "5" and then 5L.
        /// </summary>
        public static long Check_Long(object _o)
        {
          long vb = default(long);
          try
            {
              if(!(_o == null) && (!(string.IsNullOrEmpty(_o.ToString()))))
                {
                    // The exact type check matters because unboxing a boxed value of any other
                    // type as long would throw InvalidCastException.
                    if(typeof(long) == _o.GetType())
                    {
                      vb = (long)_o;
                    }
                  else
                    {
                      vb = long.Parse(_o.ToString());
                    }
                }
              else
                {
                  vb = 0;
                }
            }
          catch(Exception ex)
            {
              // Overflowing text such as "99999999999999999999" or non-numeric text lands here and
              // yields 0.
              LogHelper.Log("Check_Long 转换失败：" + ex.ToString());
              vb = 0;
            }
          return vb;
        }

        /// <summary>
        /// Uses TryParse, so no exception path is needed; texts that int cannot hold, such as
        /// "12.5" or "3000000000", give 0.
        /// </summary>
        public static int Check_Int(object _o)
        {
          int vb = default(int);
          int ref_0 = default(int);
          string o = null;
          bool TryParsler = default(bool);
          if(_o == null)
            {
              vb = 0;
            }
          else if(typeof(int) == _o.GetType())
            {
              vb = (int)_o;
            }
          else
            {
              o = _o.ToString();
              if(string.IsNullOrEmpty(o))
                {
                  vb = 0;
                }
              else
                {
                  TryParsler = int.TryParse(o,out ref_0);
                  if(TryParsler)
                    {
                      vb = ref_0;
                    }
                  else
                    {
                      vb = 0;
                    }
                }
            }
          return vb;
        }

        /// <summary>
        /// Never returns null: both null input and an object whose ToString is empty give "".
        /// </summary>
        public static string Check_String(object _o)
        {
          bool IsNULL = default(bool);
          string vb = default(string);
          if(_o == null)
            {
              IsNULL = true;
            }
          else
            {
              IsNULL = string.IsNullOrEmpty(_o.ToString());
            }
          if(IsNULL)
            {
              vb = "";
            }
          else
            {
              vb = _o.ToString();
            }
          return vb;
        }

        public static double Check_Double(object _o)
        {
            double ref_0 = default(double);
            double vb = default(double);
            if(_o == null || string.IsNullOrEmpty(_o.ToString()))
            {
              vb = 0d;
            }
            else
            {
              bool IsType = typeof(double) == _o.GetType();
              if(!IsType)
              {
                // The result of TryParse is ignored because ref_0 is set to 0 on failure, so "abc"
                // yields 0d; parsing follows the current culture's number format.
                double.TryParse(_o.ToString(),out ref_0);
                vb = ref_0;
              }
              else
              {
                vb = (double)_o;
              }
            }
          return vb;
        }

        public static decimal Check_Decimal(object _o)
        {
          decimal vb = default(decimal);
          try
            {
              if((!(_o == null) && (!(string.IsNullOrEmpty(_o.ToString())))))
                {
                    // As in Check_Long, the unbox is only safe when the runtime type is exactly
                    // decimal; a boxed double such as 1.5 goes through decimal.Parse("1.5")
                    // instead.
                    if(typeof(decimal) == _o.GetType())
                    {
                      vb = (decimal)_o;
                    }
                  else
                    {
                      vb = decimal.Parse(_o.ToString());
                    }
                }
              else
                {
                  vb = decimal.Zero;
                }
            }
          catch(Exception ex)
            {
              // Parse failures are written to debug output rather than to LogHelper, and the
              // result falls back to decimal.Zero.
              System.Diagnostics.Debug.WriteLine("Check_Decimal 转换失败：" + ex.ToString() + ", Value:" + _o.GetType().ToString() + ", Value:" + _o);
              vb = decimal.Zero;
            }
          return vb;
        }
    }

}
