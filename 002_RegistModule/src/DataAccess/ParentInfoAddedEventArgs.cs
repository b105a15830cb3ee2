/*
 * Carries the ParentData of a newly added parent entry to event handlers. It is set once, at
 * construction.
 */
using System;
using RegistModel;
using RegistModule.ViewModel;


namespace RegistModule.DataAccess
{
    public class ParentInfoAddedEventArgs : EventArgs
    {
        public ParentInfoAddedEventArgs(ParentData newParentInfo)
        {
            NewParentInfo = newParentInfo;
        }
        public ParentData NewParentInfo { get; private set; }
    }
}
