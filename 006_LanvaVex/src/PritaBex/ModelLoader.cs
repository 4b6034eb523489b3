namespace PritaBex
{
    /// <summary>
    /// App-wide switches for how models are loaded. useModelList picks the customer controller's
    /// copy of the server version over the base controller's.
    /// </summary>
    public class ModelLoader
    {
        private static readonly ModelLoader m_Instance = new ModelLoader();

        public static ModelLoader Instance
        {
            get { return m_Instance; }
        }

        public bool useModelList { get; set; }
    }
}
