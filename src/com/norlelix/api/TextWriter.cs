using System.Text;

namespace com.norlelix.api {
    /**
     * Writes the one-line text dump of a message, e.g. "<Name (a=1, b=[x, y])>": newfield()
     * puts ", " before every field but the first inside the current bracket.
     */
    public class TextWriter {
        /** The bracket state saved by push and given back to pop. */
        public class State {
            internal readonly bool first;

            internal State(bool first) {
                this.first = first;
            }
        }

        private readonly StringBuilder _sb;
        private bool _first = true;

        public TextWriter(StringBuilder sb, bool oneLine, int indent = 0) {
            _sb = sb;
        }

        public State push(string open, bool newline) {
            _sb.Append(open);
            State saved = new State(_first);
            _first = true;
            return saved;
        }

        public void pop(string close, State saved) {
            _sb.Append(close);
            _first = saved.first;
        }

        public void newfield() {
            if (!_first) {
                _sb.Append(", ");
            }
            _first = false;
        }

        public void write_raw(string s) {
            _sb.Append(s);
        }

        public void write<T>(T value) {
            _sb.Append(value == null ? "null" : value.ToString());
        }
    }
}
