using System.Collections;

namespace Engine {
    public partial class PCons {
        // Prints one element: a list through ToString(seen), so cycles are caught;
        // null as the empty list and a string quoted, as Reader.read gives them.
        public static string _ToString(Hashtable seen, object o) {
            if (o is PCons) return ((PCons)o).ToString(seen ?? new Hashtable());
            if (o == null) return "()";
            if (o is string) return "\"" + o + "\"";
            return o.ToString();
        }
    }
}
