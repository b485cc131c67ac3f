using Android.Graphics;

namespace Valbetra.Uvc.Mobile.Droid.Extensions
{
	/// <summary>
	/// Simple interface that controls a Typeface cache
	/// </summary>
	public interface ITypefaceCache
	{
		/// <summary>
		/// Takes the given typeface and stores it in an internal cache
		/// </summary>
		/// <param name="key">The key to store the Typeface under</param>
		/// <param name="typeface">The Typeface to store in the cache</param>
		void StoreTypeface(string key, Typeface typeface);

		/// <summary>
		/// Removes a typeface from the cache using the given key
		/// </summary>
		/// <param name="key">The typeface key to remove</param>
		void RemoveTypeface(string key);

		/// <summary>
		/// Retrieves a Typeface from the cache using the given key
		/// </summary>
		/// <returns>The Typeface</returns>
		/// <param name="key">The key the Typeface was stored under</param>
		Typeface RetrieveTypeface(string key);
	}
}
