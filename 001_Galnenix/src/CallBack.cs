/*
 * Triggers the entities on every game object in the array, passing a null value, and reports
 * success only when the array holds at least one entry.
 */
using UnityEngine;
using Galnenix;
 
	public class CallBack : Performer
	{
        [SerializeField]
        internal GameObject[] ObjectsToCallBack;

        protected override TriggerResult OnActivatedByTrigger(object value)
        {
            if (!ObjectsToCallBack.IsNullOrEmpty())
            {
                EntityUtility.TriggerGameObjectEntities(this, ObjectsToCallBack, null);

                return new TriggerResult(this, 0f, true);
            }

            return new TriggerResult(this, 0f, false);
        }
	}	
