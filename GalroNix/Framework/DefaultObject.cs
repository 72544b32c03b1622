/*
 * Keeps one instance of T per closed type, created the first time Default is read.
 */
namespace GalroNix.Framework
{
	public static class DefaultObject<T> where T : new()
	{
		public static T Default { get; } = new T();
	}
}
