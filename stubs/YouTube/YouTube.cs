/*
 * STAND-IN for the YouTube Data API client (Google.Apis.YouTube.v3, its .Data types and
 * Google.Apis.Services), which is not served here and whose service can't be reached. Only the
 * members the window's search calls are present. A search reads the local list of videos named
 * by the environment variable CATALOG_YOUTUBE_VIDEOS: one video a line,
 * kind<TAB>videoId<TAB>title<TAB>definition(high|standard)<TAB>thumbnail URL. It keeps the lines
 * whose title holds every word of the query (case ignored), of the requested type and video
 * definition, in file order (by title when Order is Title), up to MaxResults. No answer is built
 * in: without the file a search fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Google.Apis.YouTube.v3.Data;

namespace Google.Apis.Services
{
    public abstract class BaseClientService
    {
        public sealed class Initializer
        {
            public string ApiKey { get; set; }
            public string ApplicationName { get; set; }
        }
    }
}

namespace Google.Apis.YouTube.v3
{
    public sealed class YouTubeService : Google.Apis.Services.BaseClientService
    {
        public YouTubeService(Initializer initializer)
        {
            Search = new SearchResource();
        }

        public SearchResource Search { get; private set; }
    }

    public sealed class SearchResource
    {
        public ListRequest List(string part)
        {
            return new ListRequest();
        }

        public sealed class ListRequest
        {
            public enum OrderEnum { Date, Rating, Relevance, Title, VideoCount, ViewCount }

            public enum VideoDefinitionEnum { Any, High, Standard }

            public string Q { get; set; }
            public long? MaxResults { get; set; }
            public string Type { get; set; }
            public OrderEnum? Order { get; set; }
            public VideoDefinitionEnum? VideoDefinition { get; set; }

            public Task<SearchListResponse> ExecuteAsync()
            {
                return Task.Run(() => Execute());
            }

            private SearchListResponse Execute()
            {
                string path = Environment.GetEnvironmentVariable("CATALOG_YOUTUBE_VIDEOS");
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    throw new InvalidOperationException("no video list: set CATALOG_YOUTUBE_VIDEOS to a file");
                string[] words = (Q ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string definition = VideoDefinition == null || VideoDefinition == VideoDefinitionEnum.Any
                    ? null : VideoDefinition.ToString().ToLowerInvariant();
                IEnumerable<SearchResult> found = File.ReadAllLines(path)
                    .Select(line => line.Split('\t'))
                    .Where(f => f.Length >= 5
                        && (string.IsNullOrEmpty(Type) || f[0] == Type)
                        && (definition == null || f[3] == definition)
                        && words.All(w => f[2].IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0))
                    .Select(f => new SearchResult
                    {
                        Id = new ResourceId { Kind = "youtube#" + f[0], VideoId = f[1] },
                        Snippet = new SearchResultSnippet
                        {
                            Title = f[2],
                            Thumbnails = new ThumbnailDetails { Default__ = new Thumbnail { Url = f[4] } }
                        }
                    });
                if (Order == OrderEnum.Title)
                    found = found.OrderBy(r => r.Snippet.Title, StringComparer.OrdinalIgnoreCase);
                if (MaxResults != null)
                    found = found.Take((int)MaxResults.Value);
                return new SearchListResponse { Items = found.ToList() };
            }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    public sealed class SearchListResponse
    {
        public IList<SearchResult> Items { get; set; }
    }

    public sealed class SearchResult
    {
        public ResourceId Id { get; set; }
        public SearchResultSnippet Snippet { get; set; }
    }

    public sealed class ResourceId
    {
        public string Kind { get; set; }
        public string VideoId { get; set; }
    }

    public sealed class SearchResultSnippet
    {
        public string Title { get; set; }
        public ThumbnailDetails Thumbnails { get; set; }
    }

    public sealed class ThumbnailDetails
    {
        public Thumbnail Default__ { get; set; }
    }

    public sealed class Thumbnail
    {
        public string Url { get; set; }
    }
}
