/*
 * Base for view models that raise PropertyChanged only when a setter really changes the stored
 * value.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GalroNix.Framework.ComponentModel
{
	public abstract class ObservableModelBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void SetPropertyValue<T>(string propertyName, ref T field, T value)
		{
			// If the new value equals the old one under T's default equality, the method returns
			// early, so bindings are not refreshed for nothing.
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
