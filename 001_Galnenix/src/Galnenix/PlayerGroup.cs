/*
 * Serializable pair of integers, one for the player number and one for the group number.
 */
using UnityEngine;
using System;

namespace Galnenix
{
    [Serializable]
    public class PlayerGroup
    {
        public int Player;
        public int Group;
    }
}
