/*
 * Stand-in for the Telerik UI for WPF controls (commercial, not to be had): the types and members that
 * the application names, plain. Nothing here draws more than the WPF base it derives from.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public enum TileType
    {
        Single,
        Double,
        Quadruple
    }

    public class RadPathButton : Button
    {
    }

    public class RadWindow : ContentControl
    {
    }

    public class WindowPreviewClosedEventArgs : RoutedEventArgs
    {
    }

    public class WindowClosedEventArgs : RoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls.MaterialControls
{
    public static class MaterialAssist
    {
        public static readonly DependencyProperty FocusBrushProperty =
            DependencyProperty.RegisterAttached("FocusBrush", typeof(Brush), typeof(MaterialAssist));
    }
}

namespace Telerik.Windows.Controls.Map
{
    public class MapLayer
    {
        public static readonly DependencyProperty HotSpotProperty =
            DependencyProperty.RegisterAttached("HotSpot", typeof(object), typeof(MapLayer));
    }

    public static class KmlReader
    {
        /// <summary>Reads the elements of a KML document; an empty document has none.</summary>
        public static List<object> Read(string kml)
        {
            var elements = new List<object>();
            if (string.IsNullOrEmpty(kml))
                return elements;
            var document = System.Xml.Linq.XDocument.Parse(kml);
            foreach (var placemark in document.Descendants())
            {
                if (placemark.Name.LocalName == "Placemark")
                    elements.Add(placemark);
            }
            return elements;
        }
    }
}

namespace Telerik.Windows.Persistence
{
    public class PersistenceStorage
    {
        private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

        public void AddItemToStorage(string key, object item)
        {
            _items[key] = item;
        }
    }

    public class PersistenceManager
    {
        private static readonly PersistenceStorage Storage = new PersistenceStorage();

        public static readonly DependencyProperty StorageIdProperty =
            DependencyProperty.RegisterAttached("StorageId", typeof(string), typeof(PersistenceManager));

        public static PersistenceStorage GetStorage()
        {
            return Storage;
        }

        /// <summary>Keeps the object's state in memory; nothing is written.</summary>
        public object Save(object obj)
        {
            // Telerik's Save returns a stream of the serialized state; this stub returns the
            // object itself, unchanged.
            Storage.AddItemToStorage(obj.GetType().FullName, obj);
            return obj;
        }
    }
}

namespace Telerik.Windows.Persistence.Services
{
    public interface IPersistenceProvider
    {
    }

    public static class ServiceProvider
    {
        private static readonly Dictionary<Type, object> Providers = new Dictionary<Type, object>();

        public static void RegisterPersistenceProvider<T>(Type type, T provider) where T : class
        {
            Providers[type ?? typeof(T)] = provider;
        }
    }
}

namespace Telerik.Windows.Persistence.Storage
{
    public class IsolatedStorageProvider
    {
        public void LoadFromStorage()
        {
        }

        /// <summary>
        /// Both storage methods here do nothing, unlike Telerik's IsolatedStorageProvider, which
        /// writes and reads the managed state in isolated storage.
        /// </summary>
        public void SaveToStorage()
        {
        }
    }
}
