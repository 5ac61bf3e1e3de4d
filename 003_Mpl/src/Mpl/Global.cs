/*
 * Holds shared text encodings: current starts null, and Utf8Encoding writes UTF-8 without a
 * byte-order mark.
 */
using System.Text;
namespace Mpl {
    struct Global {
        public static System.Text.Encoding current;
        public static Encoding Utf8Encoding = new System.Text.UTF8Encoding();
    }
}
