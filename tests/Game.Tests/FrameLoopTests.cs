using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FrameLoopTests : EngineTest
    {
        [Fact]
        public void ConstantRotationTurnsByItsRatePerSecondOfFrames()
        {
            ConstantRotation rotation = new GameObject("spinner").AddComponent<ConstantRotation>();
            rotation.amountPerSecond = 90f;
            Frames(10);
            Assert.Equal(90f, rotation.transform.eulerAngles.y, 2);
        }
    }
}
