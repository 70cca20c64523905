using System;
using System.ComponentModel;

namespace Test_Design.Model
{
    /// <summary>
    /// Base for models and view models; raises PropertyChanging and PropertyChanged.
    /// </summary>
    public abstract class ObservableElement : INotifyPropertyChanged, INotifyPropertyChanging
    {
        #region Events

        /// <summary>
        /// Raised when a property on this object is changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;



        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property that has a new value.</param>
        public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // Removed from Release builds, since VerifyPropertyName is marked
            // Conditional("DEBUG").
            VerifyPropertyName(propertyName);

            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnPropertyChanging([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            VerifyPropertyName(propertyName);

            if (this.PropertyChanging != null)
                this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
        }
        

        /// <summary>
        /// Warns the developer if this object does not have a public property with
        /// the specified name. This method does not exist in a Release build.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.DebuggerStepThrough]
        public virtual void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;

                // Defaults to false, so an unknown name only triggers Debug.Fail.
                if (this.ThrowOnInvalidPropertyName)
                    throw new Exception(msg);
                else
                    System.Diagnostics.Debug.Fail(msg);
            }
        }

        /// <summary>
        /// Returns whether an exception is thrown, or if a Debug.Fail() is used
        /// when an invalid property name is passed to the VerifyPropertyName method.
        /// The default value is false, but subclasses used by unit tests might
        /// override this property's getter to return true.
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }

        #endregion
        /// <summary>
        /// The name must be a public instance property; for an unknown name GetProperty returns
        /// null and info.CanRead throws. Returns null for a write-only property.
        /// </summary>
        public object GetValue(string aPropertyName)
        {
            object rtr = null;
            var info = GetType().GetProperty(aPropertyName);

            if (info.CanRead)            
                rtr = info.GetValue(this, null);
                      
            return rtr;
        }
        public void SetValue(string aPropertyName, object aNewValue)
        {
            // A null or empty name is ignored.
            if (!String.IsNullOrEmpty(aPropertyName))
            {
                var info = GetType().GetProperty(aPropertyName);
                var lastVal = GetValue(aPropertyName);

                // Equal values raise no events. Read-only properties are skipped without notice.
                // Otherwise Changing is raised before the write and Changed after it.
                if (!object.Equals(aNewValue, lastVal))
                {
                    if (info.CanWrite)
                    {
                        OnPropertyChanging(aPropertyName);
                        info.SetValue(this, aNewValue, null);
                        OnPropertyChanged(aPropertyName);
                    }
                }
            }
        }
    }
}
