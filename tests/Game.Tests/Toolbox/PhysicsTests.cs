/*
 * Checks the physics performers of the toolbox. Each test builds bare bodies, joints or colliders,
 * attaches performers to them with Add, sets the values to apply, fires the performers and then
 * reads the engine components back. Frames advances time for the over-time movers, so their
 * progress can be sampled between frames. Links are checked through a marker made by Follower: its
 * scale stays one until the performer's GameObjectsToTrigger run, then grows. Body and New at the
 * end build the targets, with gravity off so that only the performers move anything.
 */
using System;
using Galnenix;
using Galnenix.Logic;
using UnityEngine;
using Xunit;
using SoftLimit = Galnenix.SoftJointLimit;

namespace Game.Tests
{
    public class ToolboxPhysicsTests : ToolboxTest
    {
        [Fact]
        public void T14_RigidbodyForcesChangeTheVelocity()
        {
            // Every body starts at rest with gravity off (see Body), so each final velocity below
            // comes from one performer alone; blast sits 1 unit along x, and edge marks a point 1
            // unit to the right of pushed.
            Rigidbody world = Body("world"), self = Body("self"), blast = Body("blast", Vector3.right), pushed = Body("pushed");
            world.mass = 2f;
            self.rotation = Quaternion.Euler(0f, 90f, 0f);
            // An impulse is divided by mass: 10 forward on a body of mass 2 gives the 5 expected
            // below.
            Add<AddForce>(world).Force = new RigidbodyForce { ForceToApply = Vector3.forward * 10f, Mode = ForceMode.Impulse };
            // Relative = Self reads the force in the body's own frame; after the 90 degree turn
            // about y, local forward points along world right, hence right * 10.
            Add<AddForce>(self).Force = new RigidbodyForce { ForceToApply = Vector3.forward * 10f, Mode = ForceMode.VelocityChange, Relative = RelativeForce.Self };
            // The expected 5 along x is the force 10 scaled by 1 - 1/2, the body being 1 unit from
            // the origin inside a radius of 2.
            Add<AddExplosionForce>(blast).ExplosionForce = new ExplosionForce { Force = 10f, Radius = 2f, Mode = ForceMode.VelocityChange };
            // A force applied off-centre still changes linear velocity by its full amount, so only
            // velocity up * 10 is checked, not the spin it also causes.
            Add<AddForceAtPosition>(pushed).PositionForce = new PositionForce { ForceToApply = Vector3.up * 10f, Mode = ForceMode.VelocityChange, Position = Body("edge", Vector3.right).transform };
            Fire();
            Near(Vector3.forward * 5f, world.velocity);
            Near(Vector3.right * 10f, self.velocity);
            Near(Vector3.right * 5f, blast.velocity);
            Near(Vector3.up * 10f, pushed.velocity);
        }

        [Fact]
        public void T15_RigidbodyVariablesAreSet()
        {
            Rigidbody body = Body("body"), dense = Body("dense");
            Add<ChangeMass>(body).Mass = 3f;
            Add<ChangeDrag>(body).Drag = 0.5f;
            Add<ChangeAngularDrag>(body).AngularDrag = 0.7f;
            Add<ChangeVelocity>(body).Velocity = Vector3.right;
            Add<ChangeAngularVelocity>(body).AngularVelocity = Vector3.up;
            Add<ChangeConstraints>(body).Constraints = RigidbodyConstraints.FreezePositionY;
            Add<ChangeInterpolation>(body).Interpolation = RigidbodyInterpolation.Interpolate;
            Add<ChangeCollisionDetectionMode>(body).CollisionDetectionMode = CollisionDetectionMode.Continuous;
            Add<ChangeCenterOfMass>(body).CenterOfMass = Vector3.up;
            Add<ChangeInertiaTensorRotation>(body).InertiaTensorRotation = Vector3.up * 90f;
            Add<ChangeMaxAngularVelocity>(body).MaxAngularVelocity = -1f;
            Add<ChangeSleepVelocity>(body).SleepVelocity = 0.5f;
            Add<ChangeSleepAngularVelocity>(body).SleepAngularVelocity = 0.6f;
            Add<ChangeSolverIterationCount>(body).SolverIterationCount = 9;
            Add<SetDensity>(dense).Density = 0.5f;
            Add<ChangeInertiaTensor>(dense).InertiaTensor = new Vector3(1f, 2f, 3f);
            Add<ChangeRigidbodyPosition>(dense).Position = Vector3.up * 5f;
            Add<ChangeRigidbodyRotation>(dense).Rotation = Vector3.up * 90f;
            Fire();
            // Object arrays compare element by element, so one Equal covers several settings of
            // mixed types; maxAngularVelocity is expected at 0 from the -1 set above.
            Assert.Equal(new object[] { 3f, 0.5f, 0.7f, 0f, 0.5f, 0.6f, 9 }, new object[] { body.mass, body.drag, body.angularDrag, body.maxAngularVelocity, body.sleepVelocity, body.sleepAngularVelocity, body.solverIterations });
            Assert.Equal(new object[] { Vector3.right, Vector3.up, Vector3.up, RigidbodyConstraints.FreezePositionY, CollisionDetectionMode.Continuous }, new object[] { body.velocity, body.angularVelocity, body.centerOfMass, body.constraints, body.collisionDetectionMode });
            // ChangeInterpolation sets the interpolation and leaves the inertia tensor alone.
            Assert.Equal(RigidbodyInterpolation.Interpolate, body.interpolation);
            Assert.Equal(Vector3.one, body.inertiaTensor);
            // Rotations are compared through where they send forward, with Near, rather than as
            // exact quaternions; 90 degrees about y turns forward into right.
            Near(Vector3.right, body.inertiaTensorRotation * Vector3.forward);
            Assert.Equal(new object[] { 0.5f, new Vector3(1f, 2f, 3f), Vector3.up * 5f }, new object[] { dense.mass, dense.inertiaTensor, dense.position });
            Near(Vector3.right, dense.transform.forward);
        }

        [Fact]
        public void T16_RigidbodyMovementPerformersMoveTurnAndWake()
        {
            Rigidbody moved = Body("moved"), towards = Body("towards"), lerped = Body("lerped"), turned = Body("turned"), sleeper = Body("sleeper");
            // sleeper is put to sleep first so that WakeUp has a visible effect, checked at the
            // end.
            sleeper.Sleep();
            Add<MovePosition>(moved).Position = Body("spot", Vector3.right * 3f).transform;
            MoveRigidbodyTowards move = Add<MoveRigidbodyTowards>(towards);
            move.MoveToward = Body("far", Vector3.right * 10f).transform;
            // Although MaxDelta is 10 and the target is 10 units away, the expected position is
            // only 1 along x, so one firing covers a tenth of the distance here.
            move.MaxDelta = 10f;
            LerpRigidbodyTowards lerp = Add<LerpRigidbodyTowards>(lerped);
            lerp.LerpToward = Body("near", Vector3.right * 4f).transform;
            // lerped is expected halfway to the point at x = 4, that is at x = 2.
            lerp.Speed = 5f;
            Add<IncrementMoveRotate>(turned).AnglesIncrement = Vector3.up * 90f;
            Add<WakeUp>(sleeper);
            Fire();
            Near(Vector3.right * 3f, moved.position);
            Near(Vector3.right, towards.position);
            Near(Vector3.right * 2f, lerped.position);
            Near(Vector3.right, turned.transform.forward);
            Assert.False(sleeper.IsSleeping());
        }

        /// <summary>
        /// halfway is each easing's fraction of the first segment at t = 0.5: linear and Hermite
        /// 3t² - 2t³ give 0.5, Coserp 1 - cos(πt/2) gives 0.29289, Sinerp sin(πt/2) gives 0.70711,
        /// and Berp overshoots past the point at 1.05101.
        /// </summary>
        [Theory]
        [InlineData(typeof(LerpTowardsOverTime), 0.5f)]
        [InlineData(typeof(LerpRigidbodyTowardsOverTime), 0.5f)]
        [InlineData(typeof(BerpRigidbodyTowardsOverTime), 1.05101f)]
        [InlineData(typeof(CoserpRigidbodyTowardsOverTime), 0.29289f)]
        [InlineData(typeof(SinerpRigidbodyTowardsOverTime), 0.70711f)]
        [InlineData(typeof(HermiteRigidbodyTowardsOverTime), 0.5f)]
        public void T13_T16_OverTimeMovesEaseThroughEachPointEndExactlyOnItAndTheChainWaitsForThem(Type type, float halfway)
        {
            Rigidbody body = Body("body");
            Performer mover = (Performer)performers.AddComponent(type);
            // LerpTowardsOverTime moves a Transform while the other movers drive the Rigidbody, so
            // the target is picked per case.
            Targets(mover, type == typeof(LerpTowardsOverTime) ? (Component)body.transform : body);
            Transform first = Body("first", Vector3.right * 4f).transform, last = Body("last", new Vector3(4f, 8f, 0f)).transform;
            // mover is only known as a Performer here, so its own fields are assigned by name.
            Set(mover, "PositionsToLerpToward", new[] { first, last });
            // Each segment takes 0.5 seconds, so every 0.25 second frame below covers half a
            // segment.
            Set(mover, "TimeToTraverseBetween", 0.5f);
            Transform marker = new GameObject("marker").transform;
            mover.GameObjectsToTrigger = new[] { Follower(marker) };
            Fire(0.25f);
            Frames(1, 0.25f);
            // After one frame t = 0.5 on the segment to first, so x = 4 * halfway, e.g. 4 *
            // 0.29289 = 1.17 for Coserp.
            Near(new Vector3(4f * halfway, 0f, 0f), body.position);
            Frames(1, 0.25f);
            // At the end of the first segment the body is exactly on first, compared with Equal
            // rather than Near.
            Assert.Equal(first.position, body.position);
            Frames(1, 0.25f);
            // Halfway through the second segment the marker still has scale one: the links wait
            // while the move is still going.
            Assert.Equal(Vector3.one, marker.localScale);
            Frames(1, 0.25f);
            // At the end of the second segment the body sits exactly on last and the links have
            // run, growing the marker to scale 2.
            Assert.Equal(last.position, body.position);
            Assert.Equal(Vector3.one * 2f, marker.localScale);
        }

        [Fact]
        public void T17_RigidbodyTogglesFlipTheirFlags()
        {
            Rigidbody body = Body("body");
            // useGravity starts true and is expected false, against true for the others, so each
            // toggle is shown flipping its flag rather than setting it.
            body.useGravity = true;
            Add<IsKinematicToggle>(body);
            Add<UseGravityToggle>(body);
            Add<UseConeFrictionToggle>(body);
            Add<FreezeRotationToggle>(body);
            Fire();
            Assert.Equal(new[] { true, false, true, true }, new[] { body.isKinematic, body.useGravity, body.useConeFriction, body.freezeRotation });
        }

        /// <summary>
        /// Each row gives the mode, the start value and the expected value: On sets from false, Off
        /// clears from true, Toggle flips false to true, through a rigidbody, configurable joint,
        /// hinge and mesh collider toggle alike.
        /// </summary>
        [Theory]
        [InlineData(ToggleType.On, false, true)]
        [InlineData(ToggleType.Off, true, false)]
        [InlineData(ToggleType.Toggle, false, true)]
        public void TogglesSetClearOrFlipTheFlagInEveryFamily(ToggleType toggle, bool before, bool after)
        {
            Rigidbody body = Body("body");
            ConfigurableJoint joint = New<ConfigurableJoint>();
            HingeJoint hinge = New<HingeJoint>();
            MeshCollider mesh = New<MeshCollider>();
            // The chained assignment starts all four flags at the same value.
            body.useGravity = joint.configuredInWorldSpace = hinge.useMotor = mesh.convex = before;
            Add<UseGravityToggle>(body).Toggle = toggle;
            Add<ToggleConfigurableJointConfiguredInWorldSpace>(joint).Toggle = toggle;
            Add<ToggleHingeJointUseMotor>(hinge).Toggle = toggle;
            Add<ToggleMeshColliderConvex>(mesh).Toggle = toggle;
            Fire();
            Assert.Equal(new[] { after, after, after, after }, new[] { body.useGravity, joint.configuredInWorldSpace, hinge.useMotor, mesh.convex });
        }

        [Fact]
        public void T18_JointPerformersSetTheJointsSettings()
        {
            ConfigurableJoint joint = New<ConfigurableJoint>();
            HingeJoint hinge = New<HingeJoint>();
            SpringJoint spring = New<SpringJoint>();
            Add<ChangeConfigurableJointProjectionMode>(joint).ProjectionMode = JointProjectionMode.PositionOnly;
            Add<ChangeConfigurableJointProjectionDistance>(joint).ProjectionDistance = 0.5f;
            Add<ChangeConfigurableJointRotationDriveMode>(joint).RotationDriveMode = RotationDriveMode.Slerp;
            Add<ChangeConfigurableJointTargetPosition>(joint).TargetPosition = Vector3.right;
            Add<ChangeConfigurableJointTargetVelocity>(joint).TargetVelocity = Vector3.up;
            Add<ChangeConfigurableJointTargetRotation>(joint).TargetRotation = Vector3.up * 90f;
            Add<ChangeConfigurableJointTargetAngularVelocity>(joint).TargetAngularVelocity = Vector3.forward;
            ChangeHingeJointJointMotor motor = Add<ChangeHingeJointJointMotor>(hinge);
            motor.Force = 4f;
            motor.TargetVelocity = 6f;
            motor.FreeSpin = true;
            ChangeHingeJointSpring hingeSpring = Add<ChangeHingeJointSpring>(hinge);
            hingeSpring.Spring = 7f;
            hingeSpring.Damper = 1f;
            hingeSpring.TargetPosition = 45f;
            Add<ChangeHingeJointsLimits>(hinge).JointLimits = new HingeJointLimits { Min = -30f, Max = 60f, MinBounce = 0.1f, MaxBounce = 0.2f };
            // Default toggle mode on a hinge without limits, so useLimits is expected true
            // afterwards.
            Add<ToggleHingeJointUseLimits>(hinge);
            Add<ChangeJointAnchor>(hinge).Anchor = Vector3.up;
            Add<ChangeJointAxis>(hinge).Axis = Vector3.forward;
            Add<ChangeJointBreakForce>(hinge).BreakForce = 100f;
            Add<ChangeJointBreakTorque>(hinge).BreakTorque = 50f;
            Add<ChangeSpringJointDamper>(spring).Damper = 3f;
            Add<ChangeSpringJointMinDistance>(spring).MinDistance = 1f;
            Add<ChangeSpringJointMaxDistance>(spring).MaxDistance = 2f;
            Fire();
            // Vectors and enums are compared exactly; only the target rotation, built from Euler
            // angles, needs Near.
            Assert.Equal(new object[] { JointProjectionMode.PositionOnly, RotationDriveMode.Slerp, 0.5f, Vector3.right, Vector3.up, Vector3.forward }, new object[] { joint.projectionMode, joint.rotationDriveMode, joint.projectionDistance, joint.targetPosition, joint.targetVelocity, joint.targetAngularVelocity });
            Near(Vector3.right, joint.targetRotation * Vector3.forward);
            // The toolbox settings are expected to land as whole engine structs, so each
            // comparison covers every field set above.
            Assert.Equal(new JointMotor { force = 4f, targetVelocity = 6f, freeSpin = true }, hinge.motor);
            Assert.Equal(new JointSpring { spring = 7f, damper = 1f, targetPosition = 45f }, hinge.spring);
            Assert.Equal(new JointLimits { min = -30f, max = 60f, minBounce = 0.1f, maxBounce = 0.2f }, hinge.limits);
            Assert.Equal(new object[] { true, Vector3.up, Vector3.forward, 100f, 50f }, new object[] { hinge.useLimits, hinge.anchor, hinge.axis, hinge.breakForce, hinge.breakTorque });
            Assert.Equal(new[] { 3f, 1f, 2f }, new[] { spring.damper, spring.minDistance, spring.maxDistance });
        }

        [Theory]
        [InlineData(typeof(ChangeConfigurableJointXDrive), "xDrive")]
        [InlineData(typeof(ChangeConfigurableJointXMotion), "xMotion")]
        [InlineData(typeof(ChangeConfigrableJointLinearLimit), "linearLimit")]
        [InlineData(typeof(ChangeCharacterJointLowTwistLimit), "lowTwistLimit")]
        public void T18_JointDriveMotionAndLimitPerformersSetTheirOwnAxis(Type type, string member)
        {
            Component performer = performers.AddComponent(type);
            // NewTarget gives the target component for this performer type, so one test covers
            // configurable and character joints.
            Component joint = NewTarget(type);
            Targets(performer, joint);
            object expected;
            // The performer's kind is told by which public field it declares: JointDrive,
            // JointMotion, or otherwise SoftJointLimit; each branch builds the matching engine
            // value to expect.
            if (type.GetField("JointDrive") != null)
            {
                Set(performer, "JointDrive", new ConfigurableJointDrive { MaximumForce = 5f, PositionSpring = 2f, PositionDamper = 1f, Mode = JointDriveMode.Position });
                expected = new JointDrive { maximumForce = 5f, positionSpring = 2f, positionDamper = 1f, mode = JointDriveMode.Position };
            }
            else if (type.GetField("JointMotion") != null)
            {
                Set(performer, "JointMotion", ConfigurableJointMotion.Locked);
                expected = ConfigurableJointMotion.Locked;
            }
            else
            {
                Set(performer, "SoftJointLimit", new SoftLimit { Limit = 30f, Spring = 2f, Damper = 1f, Bounciness = 0.5f });
                expected = new UnityEngine.SoftJointLimit { limit = 30f, spring = 2f, damper = 1f, bounciness = 0.5f };
            }
            Fire();
            // The engine member is read by the name in the row, so each performer is checked on
            // its own axis or limit only.
            Assert.Equal(expected, joint.GetType().GetField(member).GetValue(joint));
        }

        [Fact]
        public void T19_ColliderPerformersChangeShapeMeshAndMaterials()
        {
            BoxCollider box = New<BoxCollider>(), sharing = New<BoxCollider>();
            SphereCollider sphere = New<SphereCollider>();
            MeshCollider meshCollider = New<MeshCollider>();
            // sphere and sharing share one PhysicMaterial, so changing sphere's shared material is
            // checked through sharing.
            sphere.sharedMaterial = sharing.sharedMaterial = new PhysicMaterial("ice");
            Mesh mesh = new Mesh();
            Add<ChangeBoxColliderCenter>(box).Center = Vector3.up;
            Add<ChangeBoxColliderSize>(box).Size = Vector3.one * 2f;
            Add<ChangeSphereColliderCenter>(sphere).Center = Vector3.forward;
            Add<ChangeMeshColliderSharedMesh>(meshCollider).SharedMesh = mesh;
            // Default toggle mode, so the mesh collider is expected convex afterwards.
            Add<ToggleMeshColliderConvex>(meshCollider);
            // The plain Material is read back from box.material; the SharedMaterial on sphere is
            // read back from the other collider holding the same material.
            Add<ChangeColliderMaterial>(box).Material = new PhysicColliderMaterial { Bounciness = 0.8f, DynamicFriction = 0.1f };
            Add<ChangeColliderSharedMaterial>(sphere).SharedMaterial = new PhysicColliderMaterial { Bounciness = 0.3f, BounceCombine = PhysicMaterialCombine.Maximum };
            Transform marker = new GameObject("marker").transform;
            ChangeColliderBounds bounds = Add<ChangeColliderBounds>(box);
            bounds.Bounds = new Galnenix.Bounds { Center = Vector3.up, Size = Vector3.one };
            bounds.GameObjectsToTrigger = new[] { Follower(marker) };
            Fire();
            Assert.Equal(new[] { Vector3.up, Vector3.one * 2f, Vector3.forward }, new[] { box.center, box.size, sphere.center });
            Assert.Equal(new object[] { mesh, true, 0.8f, 0.1f, 0.3f, PhysicMaterialCombine.Maximum }, new object[] { meshCollider.sharedMesh, meshCollider.convex, box.material.bounciness, box.material.dynamicFriction, sharing.sharedMaterial.bounciness, sharing.sharedMaterial.bounceCombine });
            // A collider's bounds are read-only, so ChangeColliderBounds fails and its links do not run.
            Assert.Equal(Vector3.one, marker.localScale);
        }

        [Fact]
        public void T19_SharedMaterialFailsOnAColliderWithoutOneAndStillChangesTheRest()
        {
            BoxCollider bare = New<BoxCollider>(), shared = New<BoxCollider>();
            shared.sharedMaterial = new PhysicMaterial("ice");
            // Both colliders are targets of one performer; bare has no shared material, so that
            // target fails while shared still takes the new bounciness.
            ChangeColliderSharedMaterial change = Add<ChangeColliderSharedMaterial>(performers, bare, shared);
            change.SharedMaterial = new PhysicColliderMaterial { Bounciness = 0.3f };
            Transform marker = new GameObject("marker").transform;
            change.GameObjectsToTrigger = new[] { Follower(marker) };
            Fire();
            Assert.Null(bare.sharedMaterial);
            Assert.Equal(0.3f, shared.sharedMaterial.bounciness);
            // The marker keeps scale one: one failing target is enough to stop the links from
            // running.
            Assert.Equal(Vector3.one, marker.localScale);
        }

        /// <summary>
        /// Creates a body at the given position, the origin by default, with gravity off so that
        /// nothing but the performers moves it.
        /// </summary>
        private static Rigidbody Body(string name, Vector3 position = default(Vector3))
        {
            Rigidbody body = new GameObject(name).AddComponent<Rigidbody>();
            body.useGravity = false;
            body.position = position;
            return body;
        }

        /// <summary>
        /// Creates the component on a fresh GameObject named after the type.
        /// </summary>
        private static T New<T>() where T : Component
        {
            return new GameObject(typeof(T).Name).AddComponent<T>();
        }
    }
}
