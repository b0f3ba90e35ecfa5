/*
 * Keeps WarAction objects in one free list per concrete type so instances can be reused. Allocate
 * takes from the list for typeof(T) or builds a new instance. Recycle pushes onto the list for the
 * item's runtime type, and Allocate creates that list on first use.
 */
using System;
using System.Collections.Generic;

namespace VALRORIO.Actions
{
    class ActionsPool
    {
        private Dictionary<Type, List<WarAction>> actionsPool = new Dictionary<Type, List<WarAction>>();

        public ActionsPool()
        {
        }

        public T Allocate<T>(bool fromBullet = true) where T : WarAction, new()
        {
            var type = typeof(T);
            List<WarAction> list;
            actionsPool.TryGetValue(type, out list);
            if (list == null)
            {
                list = new List<WarAction>();
                actionsPool[type] = list;
            }
            T item;
            if (list.Count > 0)
            {
                // Takes the most recently recycled instance. Only FromBullet is reset, so other
                // fields keep their recycled values.
                item = (T)list[list.Count - 1];
                list.RemoveAt(list.Count - 1);
            } else {
                item = new T();
            }
            item.FromBullet = fromBullet;
            return item;
        }

        public void Recycle<T>(T item) where T: WarAction
        {
            if (item == null)
            {
                return;
            }
            var list = actionsPool[item.GetType()];
            list.Add(item);
        }

        public void Clear()
        {
            actionsPool = new Dictionary<Type, List<WarAction>>();
        }
    }
}
