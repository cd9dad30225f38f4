/*
 * Creates the MySQL schema with utf8mb4 as the default character set. It adds banks, users, bank
 * accounts that belong to a bank, and four fee tables that each hang off one bank account. Unique
 * indexes allow at most one row of each fee group per account. Cascading foreign keys mean that
 * deleting a bank removes its accounts and their fee rows. Down drops the tables in reverse
 * dependency order, so no table is dropped while another still references it.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace BankCalculator.API.Data.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // utf8mb4 holds all of Unicode, including the Czech diacritics in names and type
            // labels. Each table and string column below repeats the annotation, so they do not
            // depend on this default alone.
            migrationBuilder.AlterDatabase()
                .Annotation("MySql:CharSet", "utf8mb4");

            // Every figure column is non-nullable, so each bank row must carry all six values. The
            // identity Id is generated by MySQL, so inserts leave it out.
            migrationBuilder.CreateTable(
                name: "Bank",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(type: "varchar(300)", maxLength: 300, nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    NumberOfClientsInThousands = table.Column<double>(type: "double", nullable: false),
                    NetProfitInBillions = table.Column<double>(type: "double", nullable: false),
                    OperatingSince = table.Column<int>(type: "int", nullable: false),
                    NumberOfAtms = table.Column<int>(type: "int", nullable: false),
                    BalanceSheetInBillions = table.Column<double>(type: "double", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Bank", x => x.Id);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // The reset token and its expiration are the only nullable columns, so a user row can
            // exist without either. datetime(6) keeps the expiration to the microsecond.
            migrationBuilder.CreateTable(
                name: "User",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Email = table.Column<string>(type: "varchar(50)", maxLength: 50, nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    Password = table.Column<string>(type: "varchar(250)", maxLength: 250, nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PasswordResetToken = table.Column<string>(type: "varchar(64)", maxLength: 64, nullable: true)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PasswordResetTokenExpiration = table.Column<DateTime>(type: "datetime(6)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_User", x => x.Id);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // BankAccountType stores the enum's integer value, not its label. HasInternetbanking
            // is tinyint(1), MySQL's usual storage for a bool.
            migrationBuilder.CreateTable(
                name: "BankAccount",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(type: "varchar(300)", maxLength: 300, nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    BankAccountType = table.Column<int>(type: "int", nullable: false),
                    InterestRate = table.Column<double>(type: "double", nullable: false),
                    HasInternetbanking = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    BankId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BankAccount", x => x.Id);
                    // Deleting a bank deletes its accounts, and through the fee tables' own
                    // cascades, their fee rows too.
                    table.ForeignKey(
                        name: "FK_BankAccount_Bank_BankId",
                        column: x => x.BankId,
                        principalTable: "Bank",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // The fee columns are nullable, so a missing fee stays distinct from a fee of zero.
            // Only the owning account id is required.
            migrationBuilder.CreateTable(
                name: "AccountInfoFees",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    AtmBalanceInquiryFee = table.Column<double>(type: "double", nullable: true),
                    OtherBanksAtmBalanceInquiryFee = table.Column<double>(type: "double", nullable: true),
                    InformativeSmsFee = table.Column<double>(type: "double", nullable: true),
                    ElectronicalAccountStatementFee = table.Column<double>(type: "double", nullable: true),
                    PostAccountStatementFee = table.Column<double>(type: "double", nullable: true),
                    BankAccountId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountInfoFees", x => x.Id);
                    // Like the other three fee tables, the rows go away with their account, so an
                    // account can be deleted without clearing its fees first.
                    table.ForeignKey(
                        name: "FK_AccountInfoFees_BankAccount_BankAccountId",
                        column: x => x.BankAccountId,
                        principalTable: "BankAccount",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            migrationBuilder.CreateTable(
                name: "AccountManagementFees",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    AccountCreationFee = table.Column<double>(type: "double", nullable: true),
                    AccountManagementFee = table.Column<double>(type: "double", nullable: true),
                    BankAccountId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountManagementFees", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AccountManagementFees_BankAccount_BankAccountId",
                        column: x => x.BankAccountId,
                        principalTable: "BankAccount",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            migrationBuilder.CreateTable(
                name: "AccountPaymentFees",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    OutgoingPaymentInternetFee = table.Column<double>(type: "double", nullable: true),
                    OutgoingPaymentOfficeFee = table.Column<double>(type: "double", nullable: true),
                    EstablishmentOfStandingOrderInternetFee = table.Column<double>(type: "double", nullable: true),
                    ExecutionOfStandingOrderInternetFee = table.Column<double>(type: "double", nullable: true),
                    EstablishmentOfStandingOrderOfficeFee = table.Column<double>(type: "double", nullable: true),
                    ExecutionOfStandingOrderOfficeFee = table.Column<double>(type: "double", nullable: true),
                    BankAccountId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountPaymentFees", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AccountPaymentFees_BankAccount_BankAccountId",
                        column: x => x.BankAccountId,
                        principalTable: "BankAccount",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            migrationBuilder.CreateTable(
                name: "AccountWithdrawalFees",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    AtmWithdrawalFee = table.Column<double>(type: "double", nullable: true),
                    AtmWithdrawalAbroadFee = table.Column<double>(type: "double", nullable: true),
                    WithdrawalFromOtherBanksAtmFee = table.Column<double>(type: "double", nullable: true),
                    WithdrawalFromOtherBanksAtmAbroadFee = table.Column<double>(type: "double", nullable: true),
                    OfficeWithdrawalFee = table.Column<double>(type: "double", nullable: true),
                    BankAccountId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccountWithdrawalFees", x => x.Id);
                    table.ForeignKey(
                        name: "FK_AccountWithdrawalFees_BankAccount_BankAccountId",
                        column: x => x.BankAccountId,
                        principalTable: "BankAccount",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // This unique index, and the three after it, make each fee group one-to-one with its
            // account. A second AccountInfoFees row for the same BankAccountId is rejected by the
            // database.
            migrationBuilder.CreateIndex(
                name: "IX_AccountInfoFees_BankAccountId",
                table: "AccountInfoFees",
                column: "BankAccountId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AccountManagementFees_BankAccountId",
                table: "AccountManagementFees",
                column: "BankAccountId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AccountPaymentFees_BankAccountId",
                table: "AccountPaymentFees",
                column: "BankAccountId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_AccountWithdrawalFees_BankAccountId",
                table: "AccountWithdrawalFees",
                column: "BankAccountId",
                unique: true);

            // This index is not unique, because a bank has many accounts. It backs the foreign key
            // and lookups by bank.
            migrationBuilder.CreateIndex(
                name: "IX_BankAccount_BankId",
                table: "BankAccount",
                column: "BankId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The fee tables go first because their foreign keys reference BankAccount. Dropping
            // BankAccount while those references exist would fail.
            migrationBuilder.DropTable(
                name: "AccountInfoFees");

            migrationBuilder.DropTable(
                name: "AccountManagementFees");

            migrationBuilder.DropTable(
                name: "AccountPaymentFees");

            migrationBuilder.DropTable(
                name: "AccountWithdrawalFees");

            // User has no foreign keys in either direction, so its place in this order does not
            // matter.
            migrationBuilder.DropTable(
                name: "User");

            // BankAccount must go before Bank, for the same reason the fee tables went before
            // BankAccount.
            migrationBuilder.DropTable(
                name: "BankAccount");

            migrationBuilder.DropTable(
                name: "Bank");
        }
    }
}
