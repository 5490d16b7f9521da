// Stand-in for UnityEngine.ParticleSystem and ParticleSystemRenderer: the modules are views onto values the
// system keeps (writes through, as in the engine); no particle is simulated.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float curveMultiplier { get; set; }
            public AnimationCurve curveMin { get; set; }
            public AnimationCurve curveMax { get; set; }
        }

        internal sealed class Data
        {
            internal bool StartRotation3D;
            internal float StartRotationX, StartRotationY, StartRotationZ;
            internal float StartSize = 1f, GravityModifier, StartSpeed = 5f;
            internal float ShapeRadius = 1f;
            internal Vector3 ShapeScale = Vector3.one;
            internal MinMaxCurve VelocityX, VelocityY, VelocityZ;
            internal MinMaxCurve LimitX, LimitY, LimitZ;
            internal MinMaxCurve ForceX, ForceY, ForceZ;

            internal object Copy()
            {
                return MemberwiseClone();
            }
        }

        internal Data m_Data = new Data();

        internal override void AfterShallowCopy()
        {
            // MemberwiseClone copies the MinMaxCurve structs by value, but the AnimationCurve
            // objects inside them stay shared between the original and the clone, whereas a Unity
            // clone gets its own curves.
            m_Data = (Data)m_Data.Copy();
        }

        public struct MainModule
        {
            internal Data d;
            public bool startRotation3D { get { return d.StartRotation3D; } set { d.StartRotation3D = value; } }
            public float startRotationMultiplier { get { return d.StartRotationZ; } set { d.StartRotationZ = value; } }
            public float startRotationXMultiplier { get { return d.StartRotationX; } set { d.StartRotationX = value; } }
            public float startRotationYMultiplier { get { return d.StartRotationY; } set { d.StartRotationY = value; } }
            public float startRotationZMultiplier { get { return d.StartRotationZ; } set { d.StartRotationZ = value; } }
            public float startSizeMultiplier { get { return d.StartSize; } set { d.StartSize = value; } }
            public float gravityModifierMultiplier { get { return d.GravityModifier; } set { d.GravityModifier = value; } }
            public float startSpeedMultiplier { get { return d.StartSpeed; } set { d.StartSpeed = value; } }
        }

        public struct ShapeModule
        {
            internal Data d;
            public float radius { get { return d.ShapeRadius; } set { d.ShapeRadius = value; } }
            public Vector3 scale { get { return d.ShapeScale; } set { d.ShapeScale = value; } }
        }

        public struct VelocityOverLifetimeModule
        {
            internal Data d;
            public MinMaxCurve x { get { return d.VelocityX; } set { d.VelocityX = value; } }
            public MinMaxCurve y { get { return d.VelocityY; } set { d.VelocityY = value; } }
            public MinMaxCurve z { get { return d.VelocityZ; } set { d.VelocityZ = value; } }
        }

        public struct LimitVelocityOverLifetimeModule
        {
            internal Data d;
            public MinMaxCurve limitX { get { return d.LimitX; } set { d.LimitX = value; } }
            public MinMaxCurve limitY { get { return d.LimitY; } set { d.LimitY = value; } }
            public MinMaxCurve limitZ { get { return d.LimitZ; } set { d.LimitZ = value; } }
        }

        public struct ForceOverLifetimeModule
        {
            internal Data d;
            public MinMaxCurve x { get { return d.ForceX; } set { d.ForceX = value; } }
            public MinMaxCurve y { get { return d.ForceY; } set { d.ForceY = value; } }
            public MinMaxCurve z { get { return d.ForceZ; } set { d.ForceZ = value; } }
        }

        public MainModule main { get { return new MainModule { d = m_Data }; } }
        public ShapeModule shape { get { return new ShapeModule { d = m_Data }; } }
        public VelocityOverLifetimeModule velocityOverLifetime { get { return new VelocityOverLifetimeModule { d = m_Data }; } }
        public LimitVelocityOverLifetimeModule limitVelocityOverLifetime { get { return new LimitVelocityOverLifetimeModule { d = m_Data }; } }
        public ForceOverLifetimeModule forceOverLifetime { get { return new ForceOverLifetimeModule { d = m_Data }; } }

        /// <summary>
        /// This is a plain settable value kept apart from the main module, whereas Unity's
        /// ParticleSystem.duration is read-only and reflects the main module's duration.
        /// </summary>
        public float duration { get; set; } = 5f;
    }

    public class ParticleSystemRenderer : Renderer
    {
        public Material trailMaterial { get; set; }
    }
}
