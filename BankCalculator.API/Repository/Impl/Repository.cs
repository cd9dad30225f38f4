using BankCalculator.API.Domain.Contexts;
using BankCalculator.API.Repository.GenericRepository;
using Microsoft.EntityFrameworkCore;

namespace BankCalculator.API.Repository.Impl
{
    /// <summary>
    /// Generic repository over one entity set of the shared context. Changes are written only when
    /// the unit of work calls SaveChanges.
    /// </summary>
    public class Repository<TEntity> : IRepository<TEntity> where TEntity : class
    {
        protected readonly AppDbContext _context;

        public Repository(AppDbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// A query rather than Find, so the navigations configured as auto-included are loaded
        /// too. Returns null for an unknown id.
        /// </summary>
        public TEntity GetById(int id)
            => _context.Set<TEntity>().FirstOrDefault(entity => EF.Property<int>(entity, "Id") == id);

        public IEnumerable<TEntity> GetAll() => _context.Set<TEntity>().ToList();

        public void Add(TEntity entity) => _context.Set<TEntity>().Add(entity);

        public void Modify(TEntity entity) => _context.Set<TEntity>().Update(entity);

        public void Delete(TEntity entity) => _context.Set<TEntity>().Remove(entity);
    }
}
