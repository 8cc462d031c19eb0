/*
 * Base for business objects that keep their values in a persister and save through it. The
 * constructor ties the persister back to the object and starts it as new, and SetDirty marks a
 * change to write. Save walks the children registered by AddChild in two passes around the
 * object's own shallow save, split by each child's SaveBeforeParent. Delete asks
 * ApproveDeleteEvent handlers before deleting through the persister.
 */
using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// A business object over its persister. It is new until MarkOld, and saves its children with it.
    /// </summary>
    public abstract class BusinessObjectBase : IDisposable
    {
        private readonly List<BusinessObjectBase> _children = new List<BusinessObjectBase>();

        protected BusinessObjectBase(SessionInstance session, Persister persister)
        {
            Persister = persister;
            persister.OwningObject = this;
            // A new object is written by its first Save even if nothing was set.
            IsNew = true;
            SaveBeforeParent = true;
        }

        public event EventHandler SavingEvent;

        public event EventHandler<ApproveEventArgs> ApproveDeleteEvent;

        public Persister Persister { get; private set; }

        public BusinessObjectBase Parent { get; private set; }

        public bool IsNew { get; private set; }

        public bool IsShallowDirty { get; private set; }

        public bool SaveBeforeParent { get; set; }

        public void SetDirty(bool dirty)
        {
            IsShallowDirty = dirty;
        }

        public void MarkNew()
        {
            IsNew = true;
        }

        public void MarkOld()
        {
            IsNew = false;
        }

        protected T AddChild<T>(T child) where T : BusinessObjectBase
        {
            child.Parent = this;
            _children.Add(child);
            return child;
        }

        /// <summary>
        /// Saves the children that save before their parent, then this object when it is new or
        /// dirty, then the other children.
        /// </summary>
        public virtual void Save()
        {
            foreach (BusinessObjectBase child in _children)
            {
                if (child.SaveBeforeParent)
                {
                    child.Save();
                }
            }

            // The event runs before ShallowSave so its handlers can still change what is written;
            // if ShallowSave throws, the flags stay set and the next Save tries again.
            if (IsNew || IsShallowDirty)
            {
                if (SavingEvent != null)
                {
                    SavingEvent(this, EventArgs.Empty);
                }
                Persister.ShallowSave();
                MarkOld();
                SetDirty(false);
            }

            foreach (BusinessObjectBase child in _children)
            {
                if (!child.SaveBeforeParent)
                {
                    child.Save();
                }
            }
        }

        /// <summary>
        /// Deletes this object when every handler of ApproveDeleteEvent approves; returns whether it did.
        /// </summary>
        public bool Delete()
        {
            ApproveEventArgs args = new ApproveEventArgs();
            if (ApproveDeleteEvent != null)
            {
                ApproveDeleteEvent(this, args);
            }

            // All handlers share one args object and Approval starts as Ok, so no handler means
            // delete, and the value the last handler leaves decides.
            if (args.Approval != Approval.Ok)
            {
                return false;
            }

            // Only this object's row is deleted; children are not visited.
            Persister.ShallowDelete();
            return true;
        }

        public void Dispose()
        {
            Persister.Dispose();
        }
    }

    public enum Approval
    {
        Ok,
        Wait
    }

    public class ApproveEventArgs : EventArgs
    {
        public Approval Approval { get; set; }
    }
}
