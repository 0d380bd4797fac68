// Stand-in for the engine's Mesh and MeshFilter: per-vertex arrays kept as copies, bounds, normals and mesh combining.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct BoneWeight
    {
    }

    public partial struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    public partial class Mesh : Object
    {
        private Vector3[] meshVertices = new Vector3[0];
        private Vector3[] meshNormals = new Vector3[0];
        private Vector2[] meshUv = new Vector2[0];
        private Vector2[] meshUv2 = new Vector2[0];
        private Color[] meshColors = new Color[0];
        private BoneWeight[] meshBoneWeights = new BoneWeight[0];
        private Matrix4x4[] meshBindposes = new Matrix4x4[0];
        private List<int[]> subMeshes = new List<int[]> { new int[0] };
        private Bounds meshBounds;

        public Mesh()
        {
        }

        private static T[] Copy<T>(T[] array)
        {
            return array == null ? new T[0] : (T[])array.Clone();
        }

        public Vector3[] vertices
        {
            get { return Copy(meshVertices); }
            set { meshVertices = Copy(value); }
        }

        public Vector3[] normals
        {
            get { return Copy(meshNormals); }
            set { meshNormals = Copy(value); }
        }

        public Vector2[] uv
        {
            get { return Copy(meshUv); }
            set { meshUv = Copy(value); }
        }

        public Vector2[] uv2
        {
            get { return Copy(meshUv2); }
            set { meshUv2 = Copy(value); }
        }

        public Color[] colors
        {
            get { return Copy(meshColors); }
            set { meshColors = Copy(value); }
        }

        public BoneWeight[] boneWeights
        {
            get { return Copy(meshBoneWeights); }
            set { meshBoneWeights = Copy(value); }
        }

        public Matrix4x4[] bindposes
        {
            get { return Copy(meshBindposes); }
            set { meshBindposes = Copy(value); }
        }

        public Bounds bounds
        {
            get { return meshBounds; }
            set { meshBounds = value; }
        }

        // All the triangles; setting them makes a single submesh and recalculates the bounds.
        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] submesh in subMeshes)
                {
                    all.AddRange(submesh);
                }
                return all.ToArray();
            }
            set
            {
                // Unity rejects a triangle array whose length is not a multiple of three or whose
                // indices point past the vertex array. This stub stores any array as given, and a
                // bad index only fails later, in RecalculateNormals.
                subMeshes = new List<int[]> { Copy(value) };
                RecalculateBounds();
            }
        }

        // Replaces the triangles of an existing submesh.
        public void SetTriangles(int[] triangles, int submesh)
        {
            subMeshes[submesh] = Copy(triangles);
            RecalculateBounds();
        }

        // The box around the vertices.
        public void RecalculateBounds()
        {
            if (meshVertices.Length == 0)
            {
                meshBounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Vector3 min = meshVertices[0];
            Vector3 max = meshVertices[0];
            foreach (Vector3 v in meshVertices)
            {
                min = new Vector3(System.Math.Min(min.x, v.x), System.Math.Min(min.y, v.y), System.Math.Min(min.z, v.z));
                max = new Vector3(System.Math.Max(max.x, v.x), System.Math.Max(max.y, v.y), System.Math.Max(max.z, v.z));
            }
            meshBounds = new Bounds((min + max) * 0.5f, max - min);
        }

        // Each vertex gets the normalized sum of the normals of the triangles that use it (clockwise faces front).
        public void RecalculateNormals()
        {
            Vector3[] sums = new Vector3[meshVertices.Length];
            foreach (int[] submesh in subMeshes)
            {
                for (int i = 0; i + 2 < submesh.Length; i += 3)
                {
                    Vector3 a = meshVertices[submesh[i]];
                    Vector3 b = meshVertices[submesh[i + 1]];
                    Vector3 c = meshVertices[submesh[i + 2]];
                    Vector3 face = Vector3.Cross(b - a, c - a);
                    sums[submesh[i]] += face;
                    sums[submesh[i + 1]] += face;
                    sums[submesh[i + 2]] += face;
                }
            }
            for (int i = 0; i < sums.Length; i++)
            {
                sums[i] = sums[i].normalized;
            }
            meshNormals = sums;
        }

        // Reorders the data for rendering; the content stays the same.
        public void Optimize()
        {
        }

        public void Clear()
        {
            meshVertices = new Vector3[0];
            meshNormals = new Vector3[0];
            meshUv = new Vector2[0];
            meshUv2 = new Vector2[0];
            meshColors = new Color[0];
            meshBoneWeights = new BoneWeight[0];
            subMeshes = new List<int[]> { new int[0] };
            meshBounds = new Bounds(Vector3.zero, Vector3.zero);
        }

        // Replaces this mesh by the listed submeshes, moved by their matrices, in one submesh or one submesh each.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> v = new List<Vector3>();
            List<Vector3> n = new List<Vector3>();
            List<Vector2> u = new List<Vector2>();
            List<Vector2> u2 = new List<Vector2>();
            List<Color> c = new List<Color>();
            List<BoneWeight> w = new List<BoneWeight>();
            bool hasN = false, hasU = false, hasU2 = false, hasC = false, hasW = false;
            List<int[]> parts = new List<int[]>();
            List<int> merged = new List<int>();
            foreach (CombineInstance instance in combine ?? new CombineInstance[0])
            {
                Mesh source = instance.mesh;
                if (source == null)
                {
                    continue;
                }
                int offset = v.Count;
                Vector3[] sv = source.meshVertices;
                for (int i = 0; i < sv.Length; i++)
                {
                    v.Add(useMatrices ? instance.transform.MultiplyPoint3x4(sv[i]) : sv[i]);
                    n.Add(i < source.meshNormals.Length ? (useMatrices ? instance.transform.MultiplyVector(source.meshNormals[i]).normalized : source.meshNormals[i]) : Vector3.zero);
                    u.Add(i < source.meshUv.Length ? source.meshUv[i] : Vector2.zero);
                    u2.Add(i < source.meshUv2.Length ? source.meshUv2[i] : Vector2.zero);
                    c.Add(i < source.meshColors.Length ? source.meshColors[i] : Color.white);
                    w.Add(i < source.meshBoneWeights.Length ? source.meshBoneWeights[i] : new BoneWeight());
                }
                hasN |= source.meshNormals.Length > 0;
                hasU |= source.meshUv.Length > 0;
                hasU2 |= source.meshUv2.Length > 0;
                hasC |= source.meshColors.Length > 0;
                hasW |= source.meshBoneWeights.Length > 0;
                int[] sourceTriangles = instance.subMeshIndex >= 0 && instance.subMeshIndex < source.subMeshes.Count ? source.subMeshes[instance.subMeshIndex] : new int[0];
                int[] moved = new int[sourceTriangles.Length];
                for (int i = 0; i < moved.Length; i++)
                {
                    moved[i] = sourceTriangles[i] + offset;
                }
                parts.Add(moved);
                merged.AddRange(moved);
            }
            Clear();
            meshVertices = v.ToArray();
            meshNormals = hasN ? n.ToArray() : new Vector3[0];
            meshUv = hasU ? u.ToArray() : new Vector2[0];
            meshUv2 = hasU2 ? u2.ToArray() : new Vector2[0];
            meshColors = hasC ? c.ToArray() : new Color[0];
            meshBoneWeights = hasW ? w.ToArray() : new BoneWeight[0];
            subMeshes = mergeSubMeshes || parts.Count == 0 ? new List<int[]> { merged.ToArray() } : parts;
            RecalculateBounds();
        }

        internal override void EngineCloned()
        {
            meshVertices = Copy(meshVertices);
            meshNormals = Copy(meshNormals);
            meshUv = Copy(meshUv);
            meshUv2 = Copy(meshUv2);
            meshColors = Copy(meshColors);
            meshBoneWeights = Copy(meshBoneWeights);
            meshBindposes = Copy(meshBindposes);
            List<int[]> copies = new List<int[]>();
            foreach (int[] submesh in subMeshes)
            {
                copies.Add((int[])submesh.Clone());
            }
            subMeshes = copies;
        }
    }

    public partial class MeshFilter : Component
    {
        public Mesh sharedMesh;

        // Setting it assigns the mesh as is.
        public Mesh mesh
        {
            // This stub has only a setter. In Unity, reading mesh makes and returns this filter's
            // own copy of the shared mesh; here no such getter exists.
            set
            {
                sharedMesh = value;
            }
        }
    }
}
