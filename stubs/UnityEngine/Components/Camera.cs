// Stand-in for the engine's Camera: kept settings, render bookkeeping and real perspective/orthographic projections from its Transform.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only two clear modes exist in this stub; Unity's enum also has Color, Depth and Nothing.
    /// </summary>
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2
    }

    public enum RenderingPath
    {
        UsePlayerSettings = -1,
        VertexLit = 0,
        Forward = 1
    }

    public partial class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public int cullingMask = -1;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture;
        public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
        public float[] layerCullDistances = new float[32];

        // Bookkeeping of the render calls, for a host or a test to read.
        public int renderCount;
        public int renderWithShaderCount;
        public Shader lastRenderShader;
        public Cubemap lastCubemap;
        public int lastCubemapFaceMask;
        public Shader replacementShader;
        public string replacementTag;

        private bool aspectSet;
        private float aspectValue;
        private bool worldToCameraSet;
        private Matrix4x4 worldToCameraValue;

        // The first enabled camera tagged "MainCamera" on an active GameObject.
        public static Camera main
        {
            get
            {
                foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.gameObject.active && c.CompareTag("MainCamera"))
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        // The width over height of the camera's pixels unless set.
        public float aspect
        {
            get
            {
                if (aspectSet)
                {
                    return aspectValue;
                }
                return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;
            }
            set
            {
                aspectSet = true;
                aspectValue = value;
            }
        }

        private float targetWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        private float targetHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        public int pixelWidth
        {
            get { return (int)(targetWidth * rect.width); }
        }

        public int pixelHeight
        {
            get { return (int)(targetHeight * rect.height); }
        }

        public Rect pixelRect
        {
            get { return new Rect(rect.x * targetWidth, rect.y * targetHeight, rect.width * targetWidth, rect.height * targetHeight); }
            set { rect = new Rect(value.x / targetWidth, value.y / targetHeight, value.width / targetWidth, value.height / targetHeight); }
        }

        // Derived from the transform (camera space looks along -z) until set; ResetWorldToCameraMatrix returns to that.
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                if (worldToCameraSet)
                {
                    return worldToCameraValue;
                }
                Matrix4x4 m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
                m.m20 = -m.m20;
                m.m21 = -m.m21;
                m.m22 = -m.m22;
                m.m23 = -m.m23;
                return m;
            }
            set
            {
                worldToCameraSet = true;
                worldToCameraValue = value;
            }
        }

        public void ResetWorldToCameraMatrix()
        {
            worldToCameraSet = false;
        }

        // Counts the render and sends the camera's render messages.
        public void Render()
        {
            // Nothing is drawn in this stub, unlike Unity, whose Render draws the camera's view;
            // only the count and the messages happen.
            renderCount++;
            EngineLoop.Send(gameObject, "OnPreCull");
            EngineLoop.Send(gameObject, "OnPreRender");
            EngineLoop.SendToAll("OnRenderObject");
            EngineLoop.Send(gameObject, "OnPostRender");
        }

        public void RenderWithShader(Shader shader, string replacementTag)
        {
            // This stub renders nothing, unlike Unity, which renders the view with the shader; it
            // only counts the call and keeps the shader, and the replacement tag is ignored.
            renderWithShaderCount++;
            lastRenderShader = shader;
        }

        public void SetReplacementShader(Shader shader, string replacementTag)
        {
            replacementShader = shader;
            this.replacementTag = replacementTag;
        }

        public void ResetReplacementShader()
        {
            replacementShader = null;
            replacementTag = null;
        }

        // Renders into the faces of the cubemap; false without a cubemap.
        public bool RenderToCubemap(Cubemap cubemap, int faceMask)
        {
            if (cubemap == null)
            {
                return false;
            }
            // This stub renders no faces, unlike Unity, which renders the view into the cubemap;
            // it only keeps the cubemap and mask, and any non-null cubemap gives true.
            lastCubemap = cubemap;
            lastCubemapFaceMask = faceMask;
            return true;
        }

        // Copies the settings of the other camera, and its transform's pose.
        public void CopyFrom(Camera other)
        {
            if (other == null)
            {
                return;
            }
            fieldOfView = other.fieldOfView;
            nearClipPlane = other.nearClipPlane;
            farClipPlane = other.farClipPlane;
            orthographic = other.orthographic;
            orthographicSize = other.orthographicSize;
            backgroundColor = other.backgroundColor;
            clearFlags = other.clearFlags;
            cullingMask = other.cullingMask;
            rect = other.rect;
            targetTexture = other.targetTexture;
            renderingPath = other.renderingPath;
            layerCullDistances = (float[])other.layerCullDistances.Clone();
            aspectSet = other.aspectSet;
            aspectValue = other.aspectValue;
            worldToCameraSet = other.worldToCameraSet;
            worldToCameraValue = other.worldToCameraValue;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }

        // Half the width and height of the view at a distance along the camera's forward.
        private void HalfExtents(float distance, out float halfWidth, out float halfHeight)
        {
            if (orthographic)
            {
                halfHeight = orthographicSize;
            }
            else
            {
                halfHeight = distance * System.MathF.Tan(fieldOfView * 0.5f * System.MathF.PI / 180f);
            }
            halfWidth = halfHeight * aspect;
        }

        private Vector3 CameraToWorld(Vector3 local)
        {
            return transform.position + transform.rotation * local;
        }

        // Viewport x and y in 0..1 across the view, z the distance from the camera along its forward.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfWidth, halfHeight;
            HalfExtents(position.z, out halfWidth, out halfHeight);
            return CameraToWorld(new Vector3((position.x * 2f - 1f) * halfWidth, (position.y * 2f - 1f) * halfHeight, position.z));
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        // A ray from the near plane through the viewport point.
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 direction = orthographic ? transform.rotation * Vector3.forward : (ViewportToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position).normalized;
            return new Ray(origin, direction);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }
    }
}
