/*
 * Pairs a display name with an id; ToString returns the name so list controls show it.
 */
namespace policyViewer
{
    public class exportItem
    {
        public string name;
        public string id;

        public exportItem(string name, string id)
        {
            this.name = name;
            this.id = id;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
