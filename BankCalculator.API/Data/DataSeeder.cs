/*
 * Fills an empty database from JSON files shipped beside the compiled assembly. Seed checks banks,
 * bank accounts and users in that order and loads a table only when it has no rows. It saves after
 * each table, so bank rows exist before accounts carrying a BankId are saved. User passwords are
 * hashed before insert.
 */
using System.Reflection;
using BankCalculator.API.Domain;
using BankCalculator.API.Domain.Contexts;
using Newtonsoft.Json;
using BankCalculator.API.Common;

namespace BankCalculator.API.Data
{
    public class DataSeeder
    {
        private readonly AppDbContext _appDbContext;

        public DataSeeder(AppDbContext appDbContext)
        {
            _appDbContext = appDbContext;
        }

        /// <summary>
        /// Each table is checked on its own, so a partly seeded database only gets its empty tables
        /// filled.
        /// </summary>
        public void Seed()
        {
            // bank
            if (!_appDbContext.Banks.Any())
            {
                var banks = GetData<Bank>("banks.json");

                _appDbContext.Banks.AddRange(banks);
                _appDbContext.SaveChanges();
            }
            
            // bank account
            if (!_appDbContext.BankAccounts.Any())
            {
                var accounts = GetData<BankAccount>("bankAccounts.json");

                _appDbContext.BankAccounts.AddRange(accounts);
                _appDbContext.SaveChanges();
            }
            
            // user
            if (!_appDbContext.Users.Any())
            {
                var users = GetData<User>("users.json");

                foreach (var user in users)
                {
                    // Each password read from users.json is replaced by SecurityUtil's hash before
                    // saving; the ! assumes every entry has one.
                    user.Password = SecurityUtil.HashPassword(user.Password!);
                }

                _appDbContext.Users.AddRange(users);
                _appDbContext.SaveChanges();
            }
        }

        private static List<TEntityType> GetData<TEntityType>(string file) where TEntityType : class
        {
            // Path.Combine puts the platform's own directory separator between the parts.
            var fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!,
                "Data", "Files", file);
            using var sr = new StreamReader(fileName);
            var json = sr.ReadToEnd();

            return JsonConvert.DeserializeObject<List<TEntityType>>(json)!;
        }
    }
}
