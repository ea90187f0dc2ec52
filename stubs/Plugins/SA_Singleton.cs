// Stand-in for Stan's Assets singletons (SA_Singleton, ISN_Singleton) and their error object: not the vendor's code.
// Plain lazily created instances; no MonoBehaviour behind them.

public class SA_Singleton<T> where T : class, new()
{
	static T _instance;

	public static T instance => _instance ??= new T();
	public static T Instance => instance;
}

public class ISN_Singleton<T> where T : class, new()
{
	static T _instance;

	public static T instance => _instance ??= new T();
	public static T Instance => instance;
}

// Error carried by the failed results of the stand-ins (Code / Description).
public class SA_Error
{
	public int Code { get; }
	public string Description { get; }

	public SA_Error(int code, string description) { Code = code; Description = description; }
}
