/*
 * Component subtype that adds nothing; its constructor only passes the GameObject on.
 */
namespace V {
    public class Behaviour : Component {
        public Behaviour(GameObject g) : base(g) {
        }
    }
}
