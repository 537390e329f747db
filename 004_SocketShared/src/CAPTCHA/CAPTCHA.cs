/*
 * Adds the server value to the count string's hash code to produce an integer code, and checks a
 * given code by recomputing it and comparing.
 */
using System;

namespace CAPTCHA {
    static public class CAPTCHA {
        static public int EncodeCaptcha(string count, Int32 server) {
            int encode = count.GetHashCode();

            return encode + server;
        }
        static public bool CheckCAPTCHA(string count, Int32 server, int Captcha) {
            if (EncodeCaptcha(count, server) == Captcha) {
                return true;
            }
            else {
                return false;
            }
        }
    }
}
