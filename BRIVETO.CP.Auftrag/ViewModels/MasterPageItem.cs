/*
 * Describes one menu entry: its title, icon, target page type, and whether selecting it toggles an
 * application property under a given key.
 */
using System;
using System.ComponentModel;

namespace BRIVETO.CP.Auftrag.ViewModels
{
    public class MasterPageItem : INotifyPropertyChanged
    {
        public string Title { get; set; }

        public string IconSource { get; set; }

        public Type TargetType { get; set; }

        public bool TogglesApplicationProperties { get; set; }

        public string ApplicationCurrentProperty_Key { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged()
        {
            // An empty property name tells bindings that every property may have changed, because
            // the setters raise no notifications themselves.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
        }
    }
}
