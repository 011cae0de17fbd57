using System;

namespace ElteZo
{
	/// <summary>
	/// A container of services.
	/// </summary>
	public interface IServiceContainer : IServiceProvider {
		
		/// <summary>
		/// Add a service of the specified type.
		/// </summary>
		/// <param name="type">The service type</param>
		/// <param name="service">The service instance</param>
		void AddService(Type type, IService service);
		
		/// <summary>
		/// Add a service of the specified type.
		/// </summary>
		/// <typeparam name="T">The service type</typeparam>
		/// <param name="service">The service instance</param>
		void AddService<T>(T service) where T : IService;
	}
}
