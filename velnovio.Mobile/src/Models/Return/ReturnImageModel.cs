/*
 * Holds a return image either as a captured media file or as a document id with a stored path.
 */
using Plugin.Media.Abstractions;

namespace velnovio.Mobile.Models.Return
{
	public class ReturnImageModel
	{
		private string _path;

		public ReturnImageModel(MediaFile mediaFile)
		{
			MediaFile = mediaFile;
		}

		public ReturnImageModel(string documentId, string path)
		{
			DocumentId = documentId;
			Path = path;
		}

		public string DocumentId { get; set; }

		public string Path
		{
			// A set MediaFile takes priority, so a path assigned while MediaFile is non-null is
			// not returned until MediaFile is cleared.
			get => MediaFile == null ? _path : MediaFile.Path;
			set => _path = value;
		}

		public MediaFile MediaFile { get; set; }
	}
}
