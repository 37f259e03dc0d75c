/*
 * Passes notifications and data between parts of a program. Each Notify method raises its matching
 * parameterless event only when a handler is attached. The object also holds a data payload, with
 * assembly resolver requests kept in a separate slot, and a startup mode that can be read and set
 * either as the enum or as its integer.
 */
using System;

namespace CommonControls.Communication
{
    public class CommunicationObject
    {
        public delegate void NotifyLSaveHandler();
        public delegate void NotifyLLoadHandler();
        public delegate void NotifyLCloseHandler();
        public delegate void NotifyLSavedHandler();
        public delegate void NotifyLLoadedHandler();
        public event NotifyLSaveHandler NotifyLSaveEvent;
        /// <summary>
        /// This event uses the save delegate type but is raised only by NotifyLAssemblyResolveSave,
        /// not by NotifyLSave.
        /// </summary>
        public event NotifyLSaveHandler NotifyLAssemblyResolveSaveEvent;
        public event NotifyLLoadHandler NotifyLLoadEvent;
        public event NotifyLCloseHandler NotifyLCloseEvent;
        public event NotifyLSavedHandler NotifyLSavedEvent;
        public event NotifyLLoadedHandler NotifyLLoadedEvent;
        private object _communicationObject = null;
        private object _assemblyResolverObject = null;
        /// <summary>
        /// The mode stays Standalone until StartupMode or StartupModeInteger is assigned.
        /// </summary>
        private StartupType _startupType = StartupType.Standalone;
        public CommunicationObject()
        {
        }
        public object DataObject
        {
            get { return _communicationObject; }
            set
            {
                // An AssemblyResolverRequest goes to AssemblyResolverObject and leaves the
                // previous data object in place. Null is not an AssemblyResolverRequest, so
                // assigning null clears the data object.
                if (!(value is AssemblyResolverRequest))
                    _communicationObject = value;
                else
                    AssemblyResolverObject = value;
            }
        }
        public object AssemblyResolverObject
        {
            get { return _assemblyResolverObject; }
            set { _assemblyResolverObject = value; }
        }
        public void NotifyLAssemblyResolveSave()
        {
            // The null check skips the call when no handler is subscribed, which avoids a
            // NullReferenceException.
            if (NotifyLAssemblyResolveSaveEvent != null) NotifyLAssemblyResolveSaveEvent();
        }
        public void NotifyLSave()
        {
            if (NotifyLSaveEvent != null) NotifyLSaveEvent();        
        }
        public void NotifyLLoad()
        {
            if (NotifyLLoadEvent != null) NotifyLLoadEvent();           
        }
        public void NotifyLClose()
        {
            if (NotifyLCloseEvent != null) NotifyLCloseEvent();          
        }
        public void NotifyLSaved()
        {
            if (NotifyLSavedEvent != null) NotifyLSavedEvent();           
        }
        public void NotifyLLoaded()
        {
            if (NotifyLLoadedEvent != null) NotifyLLoadedEvent();          
        }
        public StartupType StartupMode
        {
            get { return _startupType; }
            set { _startupType = value; }
        }
        public int StartupModeInteger
        {
            get { return (int)_startupType; }
            // Enum.ToObject does not reject integers that StartupType does not define, so storing
            // 99 succeeds and the getter returns 99 again.
            set { _startupType = (StartupType)Enum.ToObject(typeof(StartupType), value); }
        }
    }
}
