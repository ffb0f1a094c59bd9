namespace cashier_core.util.core
{
    /// <summary>
    /// Marks a request parameter object; its properties tagged with HttpParamTag are the
    /// parameters that DataObjectConverter.ObjectToDic takes from it.
    /// </summary>
    public interface IParam
    {
    }
}
