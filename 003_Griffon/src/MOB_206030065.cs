using GriffonData;

/// <summary>
/// Split product. All its behaviour comes from MOB_206030005.
/// </summary>
public class MOB_206030065 : MOB_206030005
{
    /// <summary>
    /// 分裂した予期せぬ出現AI
    /// </summary>
    public MOB_206030065()
    {
    }
}
