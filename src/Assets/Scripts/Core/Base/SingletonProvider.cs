namespace Assets.Scripts.Core.Base
{
    /// <summary>
    /// One instance of T, made on first use.
    /// </summary>
    public static class SingletonProvider<T> where T : new()
    {
        private static T m_Instance;

        public static T Instance
        {
            get
            {
                if (m_Instance == null)
                    m_Instance = new T();
                return m_Instance;
            }
        }
    }
}
