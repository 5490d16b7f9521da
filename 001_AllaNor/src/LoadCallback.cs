namespace AllaNor
{
    /// <summary>
    /// Called by the Loader when a LoadInfo finishes: retValue is the result (string, bytes, texture,
    /// bundle or asset as the WWWEnum asked; null on failure), param is LoadInfo.Param unchanged.
    /// </summary>
    public delegate void LoadCallback(object retValue, object param);
}
