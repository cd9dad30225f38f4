/*
 * EF Core context mapping banks, bank accounts, their four fee tables and users. OnModelCreating
 * names tables, sets database-generated keys, marks required columns and length limits, and wires
 * relations: many accounts per bank and one row of each fee kind per account, with the fee table
 * holding the key. Every BankAccounts query auto-includes the bank and all fee groups, so callers
 * get whole accounts without Include.
 */
using Microsoft.EntityFrameworkCore;

namespace BankCalculator.API.Domain.Contexts
{
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
        {

        }

        public DbSet<Bank> Banks { get; set; }
        public DbSet<BankAccount> BankAccounts { get; set; }
        public DbSet<AccountInfoFees> AccountInfoFees { get; set; }
        public DbSet<AccountManagementFees> AccountManagementFees { get; set; }
        public DbSet<AccountPaymentFees> AccountPaymentFees { get; set; }
        public DbSet<AccountWithdrawalFees> AccountWithdrawalFees { get; set; }
        public DbSet<User> Users { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Bank table configuration
            modelBuilder.Entity<Bank>().ToTable("Bank");

            modelBuilder.Entity<Bank>().HasKey(bank => bank.Id);
            
            // With ValueGeneratedOnAdd, the database assigns Id when the entity's Id is still 0 at
            // insert.
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.Id)
                .ValueGeneratedOnAdd();

            // Name becomes non-null and at most 300 characters; the nullable string type alone
            // would allow null.
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.Name)
                .IsRequired()
                .HasMaxLength(300);
            
            // IsRequired on non-nullable int and double members restates EF's default, since such
            // columns are already NOT NULL.
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.NetProfitInBillions)
                .IsRequired();
            
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.NumberOfAtms)
                .IsRequired();
            
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.NumberOfClientsInThousands)
                .IsRequired();
            
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.OperatingSince)
                .IsRequired();
            
            modelBuilder
                .Entity<Bank>()
                .Property(bank => bank.BalanceSheetInBillions)
                .IsRequired();
            
            // BankAccount table configuration
            modelBuilder.Entity<BankAccount>().ToTable("BankAccount");
            
            modelBuilder.Entity<BankAccount>().HasKey(account => account.Id);
            
            modelBuilder
                .Entity<BankAccount>()
                .Property(account => account.Id)
                .ValueGeneratedOnAdd();

            modelBuilder
                .Entity<BankAccount>()
                .Property(account => account.Name)
                .IsRequired()
                .HasMaxLength(300);
            
            // Stored as int, so the column holds enum numbers while JSON uses names; renumbering
            // BankAccountType members would change what stored rows mean.
            modelBuilder
                .Entity<BankAccount>()
                .Property(account => account.BankAccountType)
                .IsRequired()
                .HasConversion<int>();
            
            modelBuilder
                .Entity<BankAccount>()
                .Property(account => account.InterestRate)
                .IsRequired();
            
            modelBuilder
                .Entity<BankAccount>()
                .Property(account => account.HasInternetbanking)
                .IsRequired();

            // relations
            modelBuilder
                .Entity<BankAccount>()
                .Navigation(account => account.Bank)
                .AutoInclude();
            
            // AutoInclude loads these navigations, and the Bank above, with every BankAccount
            // query; a query that doesn't want them must call IgnoreAutoIncludes.
            modelBuilder
                .Entity<BankAccount>()
                .Navigation(account => account.AccountInfoFees)
                .AutoInclude();
            
            modelBuilder
                .Entity<BankAccount>()
                .Navigation(account => account.AccountManagementFees)
                .AutoInclude();
            
            modelBuilder
                .Entity<BankAccount>()
                .Navigation(account => account.AccountPaymentFees)
                .AutoInclude();
            
            modelBuilder
                .Entity<BankAccount>()
                .Navigation(account => account.AccountWithdrawalFees)
                .AutoInclude();

            // Many accounts per bank through the required BankId; EF's default for a required
            // relationship is cascade delete, so removing a bank removes its accounts.
            modelBuilder
                .Entity<BankAccount>()
                .HasOne(account => account.Bank)
                .WithMany(bank => bank.BankAccounts)
                .HasForeignKey(account => account.BankId)
                .IsRequired();
            
            // One-to-one with the fee row as dependent: AccountInfoFees.BankAccountId is the
            // foreign key. Both IsRequired calls make the relationship required, so a fee row
            // can't exist without its account, while an account may still lack a fee row as its
            // nullable navigation allows.
            modelBuilder
                .Entity<BankAccount>()
                .HasOne(account => account.AccountInfoFees)
                .WithOne(fees => fees.BankAccount)
                    .IsRequired()
                .HasForeignKey<AccountInfoFees>(fees => fees.BankAccountId)
                    .IsRequired();

            // Same one-to-one shape, keyed by AccountManagementFees.BankAccountId.
            modelBuilder
                .Entity<BankAccount>()
                .HasOne(account => account.AccountManagementFees)
                .WithOne(fees => fees.BankAccount)
                    .IsRequired()
                .HasForeignKey<AccountManagementFees>(fees => fees.BankAccountId)
                    .IsRequired();
            
            // Same one-to-one shape, keyed by AccountPaymentFees.BankAccountId.
            modelBuilder
                .Entity<BankAccount>()
                .HasOne(account => account.AccountPaymentFees)
                .WithOne(fees => fees.BankAccount)
                    .IsRequired()
                .HasForeignKey<AccountPaymentFees>(fees => fees.BankAccountId)
                    .IsRequired();
            
            // Same one-to-one shape, keyed by AccountWithdrawalFees.BankAccountId.
            modelBuilder
                .Entity<BankAccount>()
                .HasOne(account => account.AccountWithdrawalFees)
                .WithOne(fees => fees.BankAccount)
                    .IsRequired()
                .HasForeignKey<AccountWithdrawalFees>(fees => fees.BankAccountId)
                    .IsRequired();

            // User table configuration
            modelBuilder.Entity<User>().ToTable("User");
            
            modelBuilder.Entity<User>().HasKey(user => user.Id);
            
            modelBuilder
                .Entity<User>()
                .Property(user => user.Id)
                .ValueGeneratedOnAdd();

            // Required and capped at 50 characters; Email is also what the authentication response
            // returns.
            modelBuilder
                .Entity<User>()
                .Property(user => user.Email)
                .IsRequired()
                .HasMaxLength(50);
            
            // 250 characters is room for the hashed value the seeder stores.
            modelBuilder
                .Entity<User>()
                .Property(user => user.Password)
                .IsRequired()
                .HasMaxLength(250);
            
            // Optional reset token capped at 64 characters; its expiration column keeps EF's
            // conventions.
            modelBuilder
                .Entity<User>()
                .Property(user => user.PasswordResetToken)
                .HasMaxLength(64);
        }
    }
}
