/*
 * Scrolls one cell of a sprite sheet across a private copy of a mesh. The mesh's UV box is
 * remapped onto one tile of a _tileX by _tileY grid, shifted each frame by an offset that wraps
 * with a margin gap. Instances with the same hash key (same shared mesh, grid, frame and speed)
 * share one static UV array. Within a frame, the first such instance's Update computes that array
 * and marks it done, and later ones just assign it. LateUpdate clears the marks so the next frame
 * computes it again.
 */
using System.Collections.Generic;
using UnityEngine;
public class UVTranslater : MonoBehaviour
{
    public int _tileX = 1;
    public int _tileY = 1;
    public int _skipFrame;
    public Vector2 _uvOffsetSpeed = Vector2.zero;
    public bool _pauseTimer;
    public Vector2 _margin = new Vector2(1f, 1f);
    public Color _vertexColor = Color.white;

    private Vector2 _offset;
    private Mesh _sharedMesh;
    private Mesh _mesh;
    private Vector2[] _meshUVs;

    private float _bottomUV = float.MaxValue;
    private float _leftUV = float.MaxValue;
    private float _topUV = float.MinValue;
    private float _rightUV = float.MinValue;
    private bool _UVBoundInitialed;

    private int _hashCode;

    private static Dictionary<int, Vector2[]> _gameObjectToUVDict = new Dictionary<int, Vector2[]>();
    private static Dictionary<int, bool> _GameObjectUVInitialDict = new Dictionary<int, bool>();

    public void Awake()
    {
        var meshFilter = this.GetComponent<MeshFilter>();
        _sharedMesh = meshFilter.sharedMesh;
        // The key mixes the shared mesh's instance ID, grid size, frame and speed; _margin,
        // _pauseTimer and _vertexColor are not part of it, so instances that differ only in those
        // share one UV array.
        _hashCode = GetGameObjectHashCode(_sharedMesh, _tileX, _tileY, _skipFrame, _uvOffsetSpeed);
        // Edits go to a private copy so the shared asset's UVs and colors stay untouched;
        // OnDestroy puts the shared mesh back and destroys the copy.
        _mesh = Instantiate(_sharedMesh);
        meshFilter.sharedMesh = _mesh;

        _meshUVs = _mesh.uv;
        var length = _meshUVs.Length;
        // One color per UV entry, each set to _vertexColor and assigned to the copy once here.
        var colors = new Color[length];
        for (var i = 0; i < length; i++)
        {
            colors[i] = _vertexColor;
        }
        _mesh.colors = colors;

        // Only the first instance with this key creates the array; because the key includes the
        // mesh ID, its length matches the UV count of every instance that shares it.
        if (!_gameObjectToUVDict.ContainsKey(_hashCode))
        {
            var uvs = new Vector2[length];
            _gameObjectToUVDict[_hashCode] = uvs;
        }

        // Marks the key as not yet computed this frame, so the next Update recomputes it instead
        // of assigning old values.
        _GameObjectUVInitialDict[_hashCode] = false;

        // The gap between wraps is capped at one tile: with _tileX 4, a margin of 1 becomes 0.25.
        _margin.x = Mathf.Min(_margin.x, 1f / _tileX);
        _margin.y = Mathf.Min(_margin.y, 1f / _tileY);
        // Places the mesh on the unscrolled cell at once, so it shows the right tile even when
        // both speeds are zero and Update changes nothing.
        var meshBound = GetMeshBound(_meshUVs);
        var textureBound = GetTextureBound(0, 0);
        AlignMeshToTextureBorder(meshBound, textureBound);
    }

    private void OnDestroy()
    {
        GetComponent<MeshFilter>().sharedMesh = _sharedMesh;
        Destroy(_mesh);
    }

    void Update()
    {
        if (!Mathf.Approximately(_uvOffsetSpeed.x, 0) || !Mathf.Approximately(_uvOffsetSpeed.y, 0))
        {
            var processed = false;
            if (!_GameObjectUVInitialDict.TryGetValue(_hashCode, out processed))
            {
                processed = false;
            }

            // True when another instance with the same key already computed the shared array this
            // frame; this one then only assigns it, and its own _offset does not advance.
            if (processed)
            {
                Vector2[] uvs = null;
                if (!_gameObjectToUVDict.TryGetValue(_hashCode, out uvs))
                {
                    return;
                }

                _mesh.uv = uvs;
            }
            else
            {
                _margin.x = Mathf.Min(_margin.x, 1f / _tileX);
                _margin.y = Mathf.Min(_margin.y, 1f / _tileY);
                // With _pauseTimer true, scaled time is used, so the scroll stops when
                // Time.timeScale is zero; otherwise unscaled time keeps it moving.
                var speed = _pauseTimer ? Time.deltaTime : Time.unscaledDeltaTime;
                _offset.x += _uvOffsetSpeed.x * speed;
                // The offset wraps over one tile plus the margin: a tile of 0.25 with a margin of
                // 0.25 keeps it in [0, 0.5).
                _offset.x = Mathf.Repeat(_offset.x, 1f / _tileX + _margin.x);
                _offset.y += _uvOffsetSpeed.y * speed;
                _offset.y = Mathf.Repeat(_offset.y, 1f / _tileY + _margin.y);
                var meshBound = GetMeshBound(_meshUVs);
                var textureBound = GetTextureBound(_offset.x, _offset.y);
                AlignMeshToTextureBorder(meshBound, textureBound);
                _GameObjectUVInitialDict[_hashCode] = true;
            }
        }
    }

    /// <summary>
    /// Runs after every Update in the frame, so clearing all flags lets the first instance with
    /// each key recompute next frame.
    /// </summary>
    private void LateUpdate()
    {
        _GameObjectUVInitialDict.Clear();
    }

    /// <summary>
    /// Bounds are scanned once and cached as (left, bottom, right, top); _meshUVs is never
    /// overwritten, so the cache stays valid, and an empty array leaves the MaxValue and MinValue
    /// starting values.
    /// </summary>
    private Vector4 GetMeshBound(Vector2[] meshUVs)
    {
        if (!_UVBoundInitialed)
        {
            _UVBoundInitialed = true;

            foreach (var uv in meshUVs)
            {
                if (uv.x < _leftUV)
                    _leftUV = uv.x;
                if (uv.x > _rightUV)
                    _rightUV = uv.x;

                if (uv.y < _bottomUV)
                    _bottomUV = uv.y;
                if (uv.y > _topUV)
                    _topUV = uv.y;
            }
        }
        return new Vector4(_leftUV, _bottomUV, _rightUV, _topUV);
    }

    private Vector4 GetTextureBound(float offsetX, float offsetY)
    {
        float tileSizeX = 1f / _tileX;
        float tileSizeY = 1f / _tileY;

        // Cells count left to right from the top row: _tileX 4, _tileY 2 and _skipFrame 5 give row
        // 1, leftU 0.25, rightU 0.5, bottomV 0, topV 0.5.
        int row = _skipFrame / _tileX;
        float leftU = (_skipFrame - row * _tileX) * tileSizeX;
        float bottomV = 1f - tileSizeY - row * tileSizeY;
        float rightU = leftU + tileSizeX;
        float topV = bottomV + tileSizeY;

        float newLeftU = leftU + offsetX;
        float newBottomV = bottomV + offsetY;
        float newRigthU = rightU + offsetX;
        float newTopV = topV + offsetY;

        // Once the shift reaches the margin, the cell jumps back by margin plus tile so it comes
        // in from the other side: with tile 0.5, margin 0.5 and offset 0.6, the top moves from
        // topV+0.6 to topV-0.4.
        if (newTopV >= (topV + _margin.y))
        {
            newTopV = newTopV - _margin.y - tileSizeY;
            newBottomV = newBottomV - _margin.y - tileSizeY;
        }

        // This runs after the check above, so a jump made there is undone here when it lands at or
        // beyond one margin below the cell.
        if (newBottomV <= (bottomV - _margin.y))
        {
            newTopV = newTopV + _margin.y + tileSizeY;
            newBottomV = newBottomV + _margin.y + tileSizeY;
        }

        if (newRigthU >= (rightU + _margin.x))
        {
            newRigthU = newRigthU - _margin.x - tileSizeX;
            newLeftU = newLeftU - _margin.x - tileSizeX;
        }

        if (newLeftU <= (leftU - _margin.x))
        {
            newRigthU = newRigthU + _margin.x + tileSizeX;
            newLeftU = newLeftU + _margin.x + tileSizeX;
        }

        return new Vector4(newLeftU, newBottomV, newRigthU, newTopV);
    }

    private void AlignMeshToTextureBorder(Vector4 meshBound, Vector4 textureBound)
    {
        var vertexCount = _meshUVs.Length;
        // Maps the mesh UV box linearly onto the texture box: a mesh spanning 0 to 1 placed on a
        // cell from 0.25 to 0.5 gives a ratio of 0.25, so a UV of 0.5 becomes 0.375.
        float textureWidth = textureBound.z - textureBound.x;
        float textureHeight = textureBound.w - textureBound.y;
        float meshUWidth = meshBound.z - meshBound.x;
        float meshVWidth = meshBound.w - meshBound.y;
        var ratioU = textureWidth / meshUWidth;
        var ratioV = textureHeight / meshVWidth;

        Vector2[] newUVs = null;
        // Results go into the array shared by this key, and that same array is assigned to this
        // mesh, so other instances with the key pick it up in Update.
        if (!_gameObjectToUVDict.TryGetValue(_hashCode, out newUVs))
        {
            return;
        }

        for (int i = 0; i < vertexCount; i++)
        {
            var originUV = _meshUVs[i];
            float meshUOffset = originUV.x - meshBound.x;
            float meshVOffset = originUV.y - meshBound.y;
            float newU = textureBound.x + meshUOffset * ratioU;
            float newV = textureBound.y + meshVOffset * ratioV;
            newUVs[i].x = newU;
            newUVs[i].y = newV;
        }

        _mesh.uv = newUVs;
    }

    public int GetGameObjectHashCode(Mesh mesh, int tileX, int tileY, int skipFrame, Vector2 offsetSpeed)
    {
        // Combines the values with the 17 and 31 multiply-add pattern; overflow wraps in C#'s
        // default unchecked context.
        return ((((17 * 31 + mesh.GetInstanceID()) * 31 + tileX.GetHashCode()) * 31 + tileY.GetHashCode()) * 31 + skipFrame.GetHashCode()) * 31 + offsetSpeed.GetHashCode();
    }
}
