/*
 * Immutable one-based page position and page size. Next, Previous and First return new instances
 * instead of changing this one. Each instance passes the constructor checks, so the index and the
 * size are always at least 1.
 */
using System;
using System.Runtime.Serialization;

namespace Torrito.Core.Model.Model.RecipesModels
{
    [DataContract]
    public class Pagination
    {
        private const int PageMinimum = 1;
        private const int PageSizeMinimum = 1;
        private int _pageIndex;
        private int _pageSize;

        public int CurrentPage => _pageIndex;

        public int PageSize => _pageSize;

        /// <summary>
        /// This is true only for the first page, which is also the one page where Previous throws.
        /// </summary>
        public bool IsMinimum => _pageIndex == PageMinimum;

        public Pagination(int pageIndex, int pageSize)
        {
            if (pageIndex < PageMinimum)
                throw new ArgumentException($"{nameof(pageIndex)} must be greater than or equal {PageMinimum}!");
            if (pageSize < PageSizeMinimum)
                throw new ArgumentException($"{nameof(pageSize)} must be greater than or equal {PageSizeMinimum}!");

            _pageIndex = pageIndex;
            _pageSize = pageSize;
        }

        /// <summary>
        /// No upper bound is checked: page 3 with size 20 gives page 4 with size 20.
        /// </summary>
        public Pagination Next()
        {
            return new Pagination(_pageIndex + 1, _pageSize);
        }

        /// <summary>
        /// On page 1 this throws InvalidOperationException instead of returning page 1, so check
        /// IsMinimum first.
        /// </summary>
        public Pagination Previous()
        {
            if (_pageIndex > PageMinimum)
                return new Pagination(_pageIndex - 1, _pageSize);

            throw new InvalidOperationException($"{nameof(CurrentPage)} cannot be smaller than {PageMinimum}!");
        }

        /// <summary>
        /// A pageSize below 1 still throws ArgumentException from the constructor.
        /// </summary>
        public static Pagination First(int pageSize)
        {
            return new Pagination(PageMinimum, pageSize);
        }
    }
}
