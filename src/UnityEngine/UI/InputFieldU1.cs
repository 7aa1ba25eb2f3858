/*
 * An InputField that catches any exception from the base per-frame update of the selected field
 * and logs it instead of letting it propagate.
 */
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;


namespace UnityEngine.UI
{
	// Editable text input field.

    [AddComponentMenu("UI/Input Field U1", 31)]
    public class InputFieldU1 : InputField
    {
        public override void OnUpdateSelected(BaseEventData eventData)
        {
            try
            {
                base.OnUpdateSelected(eventData);
            } catch(Exception e) {
                global::GSELogBase.LogErr("InputFieldU1 found error " + e.ToString());
            }
        }        
    }
}
