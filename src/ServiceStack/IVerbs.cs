/*
 * One pair of interfaces per verb (Any, Delete, Get, Options, Patch and Post). Each pair has a
 * Void variant that returns nothing and a variant that returns object.
 */
namespace ServiceStack
{
	public interface IAnyVoid<T>
	{
		void Any(T request);
	}

	/// <summary>
	/// The non-void variants return object, so a handler may return any response type.
	/// </summary>
	public interface IAny<T>
	{
		object Any(T request);
	}

	public interface IDeleteVoid<T>
	{
		void Delete(T request);
	}

	public interface IDelete<T>
	{
		object Delete(T request);
	}

	public interface IGetVoid<T>
	{
		void Get(T request);
	}

	public interface IGet<T>
	{
		object Get(T request);
	}

	public interface IOptionsVoid<T>
	{
		void Options(T request);
	}

	public interface IOptions<T>
	{
		object Options(T request);
	}

	public interface IPatchVoid<T>
	{
		void Patch(T request);
	}

	public interface IPatch<T>
	{
		object Patch(T request);
	}

	public interface IPostVoid<T>
	{
		void Post(T request);
	}

	public interface IPost<T>
	{
		object Post(T request);
	}
}
