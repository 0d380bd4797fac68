/*
 * Tests the transform performers: they place, turn, scale, move and lerp target transforms, and
 * one test checks how a performer uses the value an event passes in. Most tests make bare
 * transforms with Make and add each performer to the shared performers holder through Add, so each
 * performer targets one transform. They then fire a single frame of 0.1 s and compare results
 * within a tolerance. The numbers are chosen so each expected value follows from that deltaTime,
 * and some tests step extra frames or send engine messages directly.
 */
using Galnenix;
using Galnenix.Logic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ToolboxTransformTests : ToolboxTest
    {
        [Fact]
        public void T11_TransformSetPerformersPlaceTurnScaleAndReparent()
        {
            Transform parent = Make("parent", Vector3.right * 10f);
            Transform a = Make("a"), b = Make("b"), c = Make("c"), d = Make("d"), e = Make("e"), f = Make("f");
            Transform g = Make("g"), h = Make("h"), i = Make("i"), j = Make("j"), child = Make("child");
            a.eulerAngles = Vector3.right * 30f;
            b.parent = parent;
            child.parent = i;
            // The -1 components leave those axes as they were: a keeps its x of 30 and its z of 0,
            // giving the expected (30, 90, 0).
            Add<ChangeEulerAngles>(a).EulerAngles = new Vector3(-1f, 90f, -1f);
            // b's parent sits at (10, 0, 0), so the local (1, 2, 3) should end up at world (11, 2,
            // 3).
            Add<ChangeLocalPosition>(b).Position = new Vector3(1f, 2f, 3f);
            Add<ChangeLocalScale>(c).LocalScale = new Vector3(2f, 3f, 4f);
            Add<ChangeForward>(d).Forward = Vector3.right;
            Add<ChangeUp>(e).Up = Vector3.forward;
            Add<ChangeRight>(f).Right = Vector3.up;
            Add<ClonePosition>(g).Position = Make("source", new Vector3(5f, 6f, 7f));
            TeleportTransform teleport = Add<TeleportTransform>(h);
            teleport.Parent = parent;
            // With parent at (10, 0, 0), the world position of one only holds if Position is
            // applied as world space after reparenting.
            teleport.Position = Vector3.one;
            teleport.Rotation = Vector3.up * 90f;
            Add<DetachChildren>(i);
            Add<ChangeLocalEulerAngles>(j).LocalEulerAngles = new Vector3(370f, -1f, -1f);
            Fire();
            Near(new Vector3(30f, 90f, 0f), a.eulerAngles);
            Near(new Vector3(11f, 2f, 3f), b.position);
            Near(new Vector3(2f, 3f, 4f), c.localScale);
            Near(Vector3.right, d.forward);
            Near(Vector3.forward, e.up);
            Near(Vector3.up, f.right);
            Near(new Vector3(5f, 6f, 7f), g.position);
            Assert.Same(parent, h.parent);
            Near(Vector3.one, h.position);
            Near(Vector3.right, h.forward);
            Assert.Null(child.parent);
            Assert.Equal(10f, j.localEulerAngles.x, 3);
        }

        [Fact]
        public void T12_TransformMoveRotateAndLookPerformers()
        {
            Transform turned = Make("turned");
            turned.eulerAngles = Vector3.up * 90f;
            Transform a = Make("a"), b = Make("b"), c = Make("c"), d = Make("d"), e = Make("e"), f = Make("f"), g = Make("g"), h = Make("h");
            a.eulerAngles = Vector3.up * 90f;
            c.eulerAngles = Vector3.up * 350f;
            d.parent = Make("tilted");
            d.parent.eulerAngles = Vector3.forward * 90f;
            d.localRotation = Quaternion.identity;
            e.eulerAngles = Vector3.up * 10f;
            // a faces +x after its 90° yaw, so a local forward step ends at (1, 0, 0).
            Add<TranslateTransform>(a).Translation = Vector3.forward;
            TranslateTransformRelativeTo relative = Add<TranslateTransformRelativeTo>(b);
            relative.Translation = Vector3.forward * 2f;
            relative.RelativeTo = turned;
            // c turns from 350 by 20 to 370, which reads back as 10.
            Add<IncrementEulerAngles>(c).EulerAnglesIncrement = Vector3.up * 20f;
            // d's parent is rolled 90° about z, so the increment must land on the local angles to
            // read (0, 30, 0).
            Add<IncrementLocalEulerAngles>(d).EulerAnglesIncrement = Vector3.up * 30f;
            RotateTowards rotate = Add<RotateTowards>(e);
            rotate.RotateToward = Make("angles");
            rotate.RotateToward.eulerAngles = Vector3.up * 90f;
            // e turns from 10 toward 90 by at most 30, so it stops at 40.
            rotate.MagnitudeDelta = 30f;
            MoveTowards move = Add<MoveTowards>(f);
            move.MoveToward = Make("goal", Vector3.right * 4f);
            move.MaxDelta = 0.25f;
            GameObject camera = new GameObject("camera");
            camera.AddComponent<Camera>();
            camera.tag = "MainCamera";
            // The camera sits behind the origin, so g at the origin should face -z after looking
            // at it.
            camera.transform.position = Vector3.back * 10f;
            Add<LookAtMainCamera>(g);
            Add<LookAtTransform>(h).LookAt = Make("mark", Vector3.right * 10f);
            Fire();
            Near(Vector3.right, a.position);
            Near(Vector3.right * 2f, b.position);
            Assert.Equal(10f, c.eulerAngles.y, 3);
            Near(Vector3.up * 30f, d.localEulerAngles);
            Assert.Equal(40f, e.eulerAngles.y, 3);
            Near(Vector3.right, f.position);
            Near(Vector3.back, g.forward);
            Near(Vector3.right, h.forward);
        }

        [Fact]
        public void T12_RotateTowardsTurnsTheShortWayAcrossZero()
        {
            Transform turned = Make("turned");
            turned.eulerAngles = Vector3.up * 350f;
            RotateTowards rotate = Add<RotateTowards>(turned);
            rotate.RotateToward = Make("target");
            rotate.RotateToward.eulerAngles = Vector3.up * 10f;
            // Turning from 350 toward 10 by 5 must go up through 360 to 355, not down toward 10
            // the long way.
            rotate.MagnitudeDelta = 5f;
            Fire();
            Assert.Equal(355f, turned.eulerAngles.y, 3);
        }

        [Fact]
        public void T12_EulerAngleIncrementsRunOnEveryPhysicsStep()
        {
            // This performer is set up through its serialized fields rather than public
            // properties, so the test writes them by name.
            ContinouslyIncrementEulerAngles continous = performers.AddComponent<ContinouslyIncrementEulerAngles>();
            Transform spun = Make("spun");
            Set(continous, "transformsToAffect", new System.Collections.Generic.List<Transform> { spun });
            Set(continous, "eulerAnglesIncrement", Vector3.up * 10f);
            Transform fixedStep = Make("fixed");
            // These two performers sit on their targets' own objects, not on performers, and the
            // test expects them to step without being fired.
            IncrementEulerAngles eachStep = fixedStep.gameObject.AddComponent<IncrementEulerAnglesFixedUpdateEventPerformer>();
            eachStep.TransformsToAffect.Add(fixedStep);
            Transform visible = Make("visible");
            MeshRenderer renderer = visible.gameObject.AddComponent<MeshRenderer>();
            IncrementEulerAnglesVisibleFixedUpdateEventPerformer whenSeen = visible.gameObject.AddComponent<IncrementEulerAnglesVisibleFixedUpdateEventPerformer>();
            whenSeen.TransformsToAffect.Add(visible);
            eachStep.EulerAnglesIncrement = whenSeen.EulerAnglesIncrement = Vector3.up * 10f;
            Fire();
            // Fire plus two more frames makes three steps of 10, hence 30 for both spun and
            // fixedStep.
            Frames(2);
            Assert.Equal(30f, spun.eulerAngles.y, 3);
            Assert.Equal(30f, fixedStep.eulerAngles.y, 3);
            // Nothing turns while the renderer is not visible.
            Assert.Equal(0f, visible.eulerAngles.y, 3);
            renderer.isVisible = true;
            Frames(2);
            // Once the renderer is visible, only the two later frames count: 2 × 10 = 20.
            Assert.Equal(20f, visible.eulerAngles.y, 3);
        }

        [Fact]
        public void T13_TransformLerpsTurnAndMoveTheirShareOfTheWay()
        {
            Transform goal = Make("goal", new Vector3(4f, 8f, 12f));
            goal.eulerAngles = Vector3.up * 90f;
            Transform a = Make("a"), b = Make("b"), c = Make("c"), d = Make("d"), e = Make("e");
            LerpTowards lerp = Add<LerpTowards>(a);
            lerp.PositionToLerpToward = goal;
            // Speed 5 at deltaTime 0.1 gives a factor of 0.5, so a covers half the way to (4, 8,
            // 12).
            lerp.Speed = 5f;
            LerpTowardsXYZ xyz = Add<LerpTowardsXYZ>(b);
            xyz.LerpToward = goal;
            xyz.SpeedX = 10f;
            xyz.SpeedY = 5f;
            // Per axis, x uses 10 × 0.1 = 1 and reaches 4, y uses 0.5 and reaches 4, and z uses 0
            // and stays put: (4, 4, 0).
            xyz.SpeedZ = 0f;
            // LerpRotation turns from the transform's own rotation, not the target's.
            LerpRotation rotation = Add<LerpRotation>(c);
            rotation.RotationToLerpToward = goal;
            rotation.Speed = 5f;
            LerpRotationXYZ rotationXyz = Add<LerpRotationXYZ>(d);
            Set(rotationXyz, "rotationToLerpToward", Vector3.up * 90f);
            Set(rotationXyz, "speed", 5f);
            LerpRotationOverTime overTime = Add<LerpRotationOverTime>(e);
            overTime.RotationToLerpToward = goal;
            // After the fired frame e has not turned yet; two further frames of 0.25 s add up to
            // the full 0.5 s and bring it exactly to goal's rotation.
            overTime.TimeItTakesToLerp = 0.5f;
            Fire();
            Near(new Vector3(2f, 4f, 6f), a.position);
            Near(new Vector3(4f, 4f, 0f), b.position);
            Assert.Equal(45f, c.eulerAngles.y, 2);
            Assert.Equal(45f, d.eulerAngles.y, 2);
            Assert.Equal(0f, e.eulerAngles.y, 3);
            Frames(2, 0.25f);
            Assert.Equal(goal.rotation, e.rotation);
        }

        [Fact]
        public void ActivationValueIsAffectedAfterTheListedTransformsAndFailsTheChainWhenItHoldsNone()
        {
            Transform listed = Make("listed");
            Add<TranslateTransform>(listed).Translation = Vector3.up;
            Transform marker = Make("marker");
            performers.GetComponent<TranslateTransform>().GameObjectsToTrigger = new[] { Follower(marker) };
            GameObject trigger = new GameObject("trigger");
            // Both events trigger the same holder, so the same TranslateTransform runs for each
            // message and only the passed value differs.
            trigger.AddComponent<OnTriggerExitEvent>().GameObjectsToTrigger = new[] { performers };
            trigger.AddComponent<OnJointBreakEvent>().GameObjectsToTrigger = new[] { performers };
            Collider visitor = new GameObject("visitor").AddComponent<BoxCollider>();
            // The collider passed with OnTriggerExit becomes a further target: the visitor moves
            // up along with listed, and the follower scales the marker, which shows the chain went
            // on.
            EngineLoop.Send(trigger, "OnTriggerExit", visitor);
            Near(Vector3.up, listed.position);
            Near(Vector3.up, visitor.transform.position);
            Near(Vector3.one * 2f, marker.localScale);
            // The marker is reset so the next check can see whether the follower ran again.
            marker.localScale = Vector3.one;
            // A float carries no transform, so listed still moves to 2 up but the chain stops and
            // the marker keeps scale one.
            EngineLoop.Send(trigger, "OnJointBreak", 5f);
            Near(Vector3.up * 2f, listed.position);
            Near(Vector3.one, marker.localScale);
        }

        /// <summary>
        /// Makes a bare object named name, placed at position in world space (the origin by
        /// default), and returns its transform.
        /// </summary>
        private static Transform Make(string name, Vector3 position = default(Vector3))
        {
            Transform transform = new GameObject(name).transform;
            transform.position = position;
            return transform;
        }
    }
}
