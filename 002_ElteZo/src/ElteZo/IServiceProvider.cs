using System;

namespace ElteZo
{
	/// <summary>
	/// A supplier of services.
	/// </summary>
	public interface IServiceProvider {
		
		/// <summary>
		/// Get the service of the specified type.
		/// </summary>
		/// <param name="type">The specified type</param>
		/// <returns>The service instance</returns>
		IService GetService(Type type);
		
		/// <summary>
		/// Get the service of the specified type.
		/// </summary>
		/// <typeparam name="T">The specified type</typeparam>
		/// <returns>The service instance</returns>
		T GetService<T>() where T : class, IService;
	}
}
