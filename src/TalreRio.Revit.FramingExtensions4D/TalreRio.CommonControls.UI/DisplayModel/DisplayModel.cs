/*
 * An immutable triple of key, display name and value, all fixed by the constructor.
 */
namespace TalreRio.CommonControls.UI.DisplayModel
{
    public class DisplayModel<T>
    {
        public DisplayModel(string key, string name, T value)
        {
            Key = key;
            Name = name;
            Value = value;
        }

        public string Key { get; }
        public string Name { get; }
        public T Value { get; }
    }
}
