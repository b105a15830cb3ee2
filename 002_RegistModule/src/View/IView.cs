namespace RegistModule.View
{
    /// <summary>
    /// A view its view model can ask to show its data again.
    /// </summary>
    public interface IView
    {
        void Refresh();
    }
}
