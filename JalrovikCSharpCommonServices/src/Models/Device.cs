namespace Jalrovik.CSharp.Common.Models
{
    /// <summary>
    /// A printer: its model and its address.
    /// </summary>
    public class Device
    {
        public Device(string model, string ip)
        {
            Model = model;
            IP = ip;
        }

        public string Model { get; private set; }
        public string IP { get; private set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
