namespace Galnenix
{
    //------------------------------------------------
    /// <summary>
    /// Condition that reports is "IsConditionSatisflied" to its true state after
    /// the objects renderer is visible during Unity's OnBecameVisible event.
    /// </summary>
    public class IsVisibleCondition : AbstractCondition
    {
        bool isVisible = false;

        /// <summary>
        /// Reports the last visibility callback, or the value forced through SetConditionState,
        /// whichever happened most recently.
        /// </summary>
        protected override bool IsConditionSatisfied()
        {
            return isVisible;
        }

        protected override void SetConditionState(bool isConditionMet)
        {
            isVisible = isConditionMet;
        }

        /// <summary>
        /// Unity calls this when any camera starts rendering the object's renderer, including the
        /// editor scene view.
        /// </summary>
        private void OnBecameVisible()
        {
            isVisible = true;
        }

        private void OnBecameInvisible()
        {
            isVisible = false;
        }
    }
}
