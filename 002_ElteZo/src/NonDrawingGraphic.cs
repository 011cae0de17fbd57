using UnityEngine.UI;

public class NonDrawingGraphic : Graphic
{
    /// <summary>
    /// Dirty calls are ignored, so no mesh or material rebuild is ever scheduled. The graphic still
    /// serves as a raycast target.
    /// </summary>
    public override void SetMaterialDirty() { return; }
    public override void SetVerticesDirty() { return; }

    /// Probably not necessary since the chain of calls `Rebuild()`->`UpdateGeometry()`->`DoMeshGeneration()`->`OnPopulateMesh()` won't happen; so here really just as a fail-safe.
    protected override void OnPopulateMesh(VertexHelper vh) { vh.Clear(); return; }
}
