/*
 * Singly linked lists built from cells that hold a head value and a tail link, with null standing
 * for the empty list. Lists convert to and from object arrays, compare element by element, and
 * print with a guard against cycles. reverse relinks the given cells in place, whereas shallowCopy
 * builds new cells.
 */
using System.Collections;

namespace Engine {
    [System.Serializable]
    public partial class PCons {
        public object hd;
        public PCons tl;
        public PCons(object h, PCons t)  { hd = h; tl = t; }

        /// <summary>
        /// The seen table holds the lists currently being printed further up the call chain. A list
        /// met again inside itself prints as (%circular). It is removed afterwards, so a sublist
        /// shared in two places that are not nested still prints in full.
        /// </summary>
        public string ToString(Hashtable seen) {
            if (seen.ContainsKey(this))
                return "(%circular)";
            else
                seen[this] = true;
            var s = new System.Text.StringBuilder("(");
            for (PCons c = this; c != null; c = c.tl) {
                s.Append(_ToString(seen, c.hd));
                if (c.tl != null) s.Append(' ');
            }
            s.Append(')');
            seen.Remove(this);
            return s.ToString();
        }

        public override string ToString() {
            return ToString(new Hashtable());
        }
        
        public object[] ToArray(object[] a, int offset) {
            int i = offset;
            for (PCons c = this; c != null; c = c.tl) {
                a[i] = c.hd;
                i += 1;
            }
            return a;
        }

        public object[] ToArray() {
            int ln = 0;
            for (PCons c = this; c != null; c = c.tl) ln += 1;
            return ToArray(new object[ln], 0);
        }

        public override bool Equals(object a) {
            if (this == a) return true;
            PCons other = a as PCons;
            if (other != null) {
                // Walks both lists in step. They are equal only when every pair of heads is equal,
                // with two nulls counting as equal, and both lists end together, so (1 2) against
                // (1 2 3) is false.
                for (PCons c = this; ; other = other.tl, c = c.tl) {
                    if (other == null || c == null) {
                        return ((other == null) && (c == null));
                    }
                    object other_hd = other.hd;
                    if (other_hd != null) {
                        if (c.hd == null || !other_hd.Equals(c.hd)) {
                            return false;
                        }
                    } else if (c.hd != null) {
                        return false;
                    }
                }
            }
            return false;
        }

        public static PCons FromArray(object[] a, int offset) {
            PCons l = null;
            // Builds from the last element backwards so the list keeps the array's order; a null
            // array or an offset past the end yields null.
            if (a != null)
                for (int i = a.Length - 1; i >= offset; i--)
                    l = new PCons(a[i], l);
            return l;
        }

        public static int length(PCons c) {
            int ln = 0;
            for (; c != null; c = c.tl) ln += 1;
            return ln;
        }

        public static PCons shallowCopy(PCons l) {
            // Makes fresh cells in reversed order, then relinks them in place to restore the
            // original order; the head objects are shared with the source.
            PCons a = null;
            for (; l != null; l = l.tl)
                a = new PCons(l.hd, a);
            PCons b = null;
            while (a != null) {
                PCons t = a.tl;
                a.tl = b;
                b = a;
                a = t;
            }
            return b;
        }

        public static PCons reverse(PCons a) {
            PCons r = null;
            // The given cells are relinked, so the old first cell ends with a null tail and the
            // caller must use the returned list.
            while (a != null) {
                PCons t = a.tl;
                a.tl = r;
                r = a;
                a = t;
            }
            return r;
        }

        public static string _ToString(object o) {
            return _ToString(null, o);
        }
    }
}
