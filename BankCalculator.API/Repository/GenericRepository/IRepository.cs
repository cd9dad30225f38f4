/*
 * Declares basic lookup, listing, add, modify and delete operations over a single entity type,
 * with entities identified by integer id.
 */
using System.Collections.Generic;

namespace BankCalculator.API.Repository.GenericRepository
{
    public interface IRepository<TEntity> where TEntity : class
    {
        TEntity GetById(int id);
        IEnumerable<TEntity> GetAll();
        void Add(TEntity entity);
        void Modify(TEntity entity);
        void Delete(TEntity entity);
    }
}
