/*
 * A plain data holder pairing a text value with a number.
 */
namespace AppNs {
    public class JoClass1 {
        public string Text {
            get;
            set;
        }

        public int Num {
            get;
            set;
        }
    }
}
