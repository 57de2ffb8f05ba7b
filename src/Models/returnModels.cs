/*
 * Shapes API responses: a status code with message, optionally carrying data, and a wrapper that
 * turns Guid, string or int identifiers into one string key. It also covers paged results.
 * returnOkListModel works out previous and next page numbers in its constructor, using 0 for no
 * such page. It builds their URIs by formatting the caller's pattern with page size and page
 * number.
 */
using System;


namespace TaldaFen.Models
{
    public class returnDataKey
    {
        public string dataKey { get; set; }

        /// <summary>
        /// Guid.ToString() gives the default hyphenated 32-digit form.
        /// </summary>
        public returnDataKey(Guid _dataKey)
        {
            this.dataKey = _dataKey.ToString();
        }

        /// <summary>
        /// Stored as given, so a null string stays null.
        /// </summary>
        public returnDataKey(string _dataKey)
        {
            this.dataKey = _dataKey;
        }

        public returnDataKey(int _dataKey)
        {
            this.dataKey = _dataKey.ToString();
        }
    }

    public class returnModel
    {
        public ResponseCode.CodeEnum code { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Adds a typed payload to the code and message.
    /// </summary>
    public class returnOkModel<T> : returnModel
    {
        public T data { get; set; }
    }

    /// <summary>
    /// Standalone page wrapper, not derived from returnModel; it keeps pageUri as given and
    /// computes nothing.
    /// </summary>
    public class returnPageDataModel<T>
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int pageIndex { get; set; }

        public T data { get; set; }

        public string pageUri { get; set; }
    }

    public class returnOkListModel<T> : returnOkModel<T>
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int pageIndex { get; set; }

        /// <summary>
        /// 上一页
        /// </summary>
        private int _prevPage;

        public int prevPage
        {
            get { return _prevPage; }
            set { _prevPage = value; }
        }

        /// <summary>
        /// 上一页URI
        /// </summary>
        private string _prevPageUri;

        public string prevPageUri
        {
            get { return _prevPageUri; }
            set { _prevPageUri = value; }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private int _nextPage;

        public int nextPage
        {
            get { return _nextPage; }
            set { _nextPage = value; }
        }

        /// <summary>
        /// 下一页URI
        /// </summary>
        private string _nextPageUri;

        public string nextPageUri
        {
            get { return _nextPageUri; }
            set { _nextPageUri = value; }
        }

        /// <summary>
        /// The pageUri argument is used only to build the two neighbour URIs and is not kept.
        /// </summary>
        public returnOkListModel(int total, int pageSize, int pageIndex, string pageUri, T data)
        {
            this.total = total;
            this.pageSize = pageSize;
            this.pageIndex = pageIndex;
            this.data = data;


            // No previous page when the list is empty, on page 1, or when everything fits on one
            // page; total 45, pageSize 20, pageIndex 3 gives prevPage 2.
            if (total == 0 || pageIndex == 1 || total <= pageSize)
                _prevPage = 0;
            else
                _prevPage = pageIndex - 1;

            // No next page once pageSize times pageIndex reaches total: total 45, pageSize 20,
            // pageIndex 2 gives 40 < 45, so nextPage is 3; at pageIndex 3, 60 ≥ 45 gives 0.
            if (total <= pageSize || total <= pageSize * pageIndex)
                _nextPage = 0;
            else
                _nextPage = pageIndex + 1;

            // pageUri is a composite format string: {0} gets pageSize and {1} the page number, so
            // "list?size={0}&page={1}" with 20 and 2 gives "list?size=20&page=2". An empty pattern
            // or prevPage 0 gives "".
            if (string.IsNullOrEmpty(pageUri) || _prevPage == 0)
                _prevPageUri = "";
            else
                _prevPageUri = string.Format(pageUri, pageSize, this._prevPage);

            // Same rule for the next page; a malformed pattern makes string.Format throw
            // FormatException.
            if (string.IsNullOrEmpty(pageUri) || _nextPage == 0)
                _nextPageUri = "";
            else
                _nextPageUri = string.Format(pageUri, pageSize, this._nextPage);
        }
    }
}
