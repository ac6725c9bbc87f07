namespace torrelio.Tools
{
    /// <summary>
    /// Beispiel:
    /// public T Value
    /// {
    ///     get { return torrelio.Tools.CSingletonProvider<T>.Instance; } // torrelio.Tools.CSingletonProvider<T>.Instance erzeugt automatisch die Instanz!
    /// }
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CSingletonProvider<T> where T : new()
    {
        CSingletonProvider()
        {
        }

        public static T Instance
        {
            get { return SingletonCreator.instance; }
        }

        class SingletonCreator
        {
            static SingletonCreator()
            {
            }
            internal static readonly T instance = (default(T)!=null)? default(T): new T();
        }
    }
}
