using System.ComponentModel;

namespace Components
{
    /// <summary>
    /// A drive or volume: its properties are read from the driver's latest information, and each
    /// one that an update changes raises PropertyChanged with its name.
    /// </summary>
    public abstract class StorageObject<TInfo> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected TInfo Info { get; private set; }

        internal void Update(TInfo info)
        {
            var old = Info;
            Info = info;
            if(old == null)
            {
                return;
            }

            foreach(var field in typeof(TInfo).GetFields())
            {
                if(!Equals(field.GetValue(old), field.GetValue(info)))
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(field.Name));
                }
            }
        }
    }
}
