/*
 * Lets the toggle base class read and write the global QualitySettings.softVegetation flag, so
 * this one component switches soft vegetation for the whole quality level, not for a single
 * object.
 */
using UnityEngine;
using Galnenix;

    [GalnenixLogicMenu("Performer/QualitySettings/Toggle Soft Vegetation")]
    [AddComponentMenu("GALNENIX Toolbox/GALNENIX Logic/Performer/QualitySettings/Toggle Soft Vegetation")]
    public class ToggleSoftVegetation : AbstractEntityToggle
    {
        protected override bool GetCurrent()
        {
            return QualitySettings.softVegetation;
        }

        protected override TriggerResult SetCurrent(bool current)
        {
            QualitySettings.softVegetation = current;
            return new TriggerResult(this, 0f, true);
        }
    }
