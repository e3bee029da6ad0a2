/*
 * Runs the course EF Core module against a real SQLite file and checks its registrations, table
 * mapping, keys and repository behaviour. Before each test, InitializeAsync builds the ABP
 * application on an in-memory configuration pointing at a new file, opens one service scope and
 * creates the schema; DisposeAsync undoes this in reverse and deletes the file. Get resolves from
 * that scope, so a test's repositories share one CourseDbContext, while AssertKeyRejectedTwice
 * opens a second scope to reach the database with a separate context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using QuaviNia.XTime.Course.Course;
using QuaviNia.XTime.Course.EntityFrameworkCore;
using Xunit;

namespace QuaviNia.XTime.Course.Tests;

/// <summary>
/// Each test starts the module in ABP's host on a new SQLite file, with the tables created from the model.
/// </summary>
public class CourseEntityFrameworkCoreModuleTests : IAsyncLifetime
{
    /// <summary>
    /// A new Guid per test instance gives each test its own file.
    /// </summary>
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"course-{Guid.NewGuid()}.db");
    private IAbpApplicationWithInternalServiceProvider _application;
    private IServiceScope _scope;

    public async Task InitializeAsync()
    {
        // Replacing the configuration leaves only these two keys; Pooling=False keeps no pooled
        // connection holding the file when DisposeAsync deletes it.
        _application = await AbpApplicationFactory.CreateAsync<CourseTestModule>(options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string>
                {
                    ["ConnectionStrings:Course"] = $"Data Source={_databasePath};Pooling=False",
                    ["Abp:Telemetry:IsEnabled"] = "false"
                })
                .Build()));
        await _application.InitializeAsync();
        // This scope lasts the whole test, so every Get within one test returns the same scoped
        // context.
        _scope = _application.ServiceProvider.CreateScope();
        // EnsureCreatedAsync builds the tables straight from the model.
        await Get<CourseDbContext>().Database.EnsureCreatedAsync();
    }

    public async Task DisposeAsync()
    {
        // The scope goes before the application that owns its provider, and the file is deleted
        // only once nothing holds it open.
        _scope.Dispose();
        await _application.ShutdownAsync();
        _application.Dispose();
        File.Delete(_databasePath);
    }

    private T Get<T>()
    {
        return _scope.ServiceProvider.GetRequiredService<T>();
    }

    [Fact]
    public void Module_registers_the_context_and_the_repositories_it_lists()
    {
        // Both resolve to the very same scoped instance, not two contexts.
        Assert.Same(Get<CourseDbContext>(), Get<ICourseDbContext>());
        Assert.Contains(_databasePath, Get<CourseDbContext>().Database.GetConnectionString());
        Assert.IsType<AlbumsRepository>(Get<IRepository<Albums, Guid>>());
        Assert.IsType<AlbumsRepository>(Get<IAlbumsRepository>());
        Assert.IsType<AlbumVideosRepository>(Get<IRepository<AlbumVideos, Guid>>());
        Assert.IsType<AlbumVideosRepository>(Get<IAlbumVideosRepository>());
        Assert.IsType<AlbumInfosRepository>(Get<IRepository<AlbumInfos>>());
        Assert.IsType<AlbumInfosRepository>(Get<IAlbumInfosRepository>());
        Assert.IsType<AlbumCategoriesRepository>(Get<IRepository<AlbumCategories>>());
        Assert.IsType<AlbumCategoriesRepository>(Get<IAlbumCategoriesRepository>());
        Assert.IsType<AlbumTagsRepository>(Get<IRepository<AlbumTags>>());
        Assert.IsType<AlbumTagsRepository>(Get<IAlbumTagsRepository>());
    }

    [Fact]
    public void Model_maps_five_prefixed_tables_with_their_keys()
    {
        // The table name is the prefix plus the class name, e.g. Course plus Albums gives
        // CourseAlbums; key property names are compared in order.
        void AssertTable<T>(params string[] key)
        {
            var entityType = Get<CourseDbContext>().Model.FindEntityType(typeof(T));
            Assert.Equal(CourseDbProperties.DbTablePrefix + typeof(T).Name, entityType.GetTableName());
            Assert.Equal(CourseDbProperties.DbSchema, entityType.GetSchema());
            Assert.Equal(key, entityType.FindPrimaryKey().Properties.Select(p => p.Name));
        }

        AssertTable<Albums>("Id");
        AssertTable<AlbumVideos>("Id");
        AssertTable<AlbumInfos>("AlbumId");
        AssertTable<AlbumCategories>("AlbumId", "CategoryId");
        AssertTable<AlbumTags>("AlbumId", "TagId");
    }

    [Fact]
    public async Task Albums_and_videos_are_got_and_deleted_by_id()
    {
        // Id is never set here: EF Core's convention generates a Guid key on insert, so first and
        // second differ.
        async Task AssertById<T>(IRepository<T, Guid> repository)
            where T : Entity<Guid>, new()
        {
            var first = await repository.InsertAsync(new T());
            var second = await repository.InsertAsync(new T());
            Assert.Equal(first.Id, (await repository.GetAsync(first.Id)).Id);
            await repository.DeleteAsync(first.Id);
            // After the delete, GetAsync throws AbpException rather than returning null, while the
            // other row stays reachable.
            await Assert.ThrowsAsync<AbpException>(() => repository.GetAsync(first.Id));
            Assert.Equal(second.Id, (await repository.GetAsync(second.Id)).Id);
        }

        await AssertById(Get<IAlbumsRepository>());
        await AssertById(Get<IAlbumVideosRepository>());
    }

    [Fact]
    public async Task Album_infos_keep_one_row_per_album()
    {
        var albumId = Guid.NewGuid();
        await AssertKeyRejectedTwice(new AlbumInfos { AlbumId = albumId }, new AlbumInfos { AlbumId = albumId },
            new AlbumInfos { AlbumId = Guid.NewGuid() });

        Assert.Single(await Get<IAlbumInfosRepository>().GetListAsync(i => i.AlbumId == albumId));
    }

    [Fact]
    public async Task Album_links_reject_a_repeated_pair_and_are_found_by_album()
    {
        Guid albumId = Guid.NewGuid(), linkedId = Guid.NewGuid();
        // Rows sharing only one half of the pair, the album or the linked id, are accepted.
        await AssertKeyRejectedTwice(new AlbumCategories { AlbumId = albumId, CategoryId = linkedId },
            new AlbumCategories { AlbumId = albumId, CategoryId = linkedId },
            new AlbumCategories { AlbumId = albumId, CategoryId = Guid.NewGuid() },
            new AlbumCategories { AlbumId = Guid.NewGuid(), CategoryId = linkedId });
        await AssertKeyRejectedTwice(new AlbumTags { AlbumId = albumId, TagId = linkedId },
            new AlbumTags { AlbumId = albumId, TagId = linkedId },
            new AlbumTags { AlbumId = albumId, TagId = Guid.NewGuid() },
            new AlbumTags { AlbumId = Guid.NewGuid(), TagId = linkedId });

        // Two rows per album remain: the first pair and the one with a new linked id.
        Assert.Equal(2, (await Get<IAlbumCategoriesRepository>().GetListAsync(c => c.AlbumId == albumId)).Count);
        Assert.Equal(2, (await Get<IAlbumTagsRepository>().GetListAsync(t => t.AlbumId == albumId)).Count);
    }

    /// <summary>
    /// Inserts row and the others, then sameKey from another scope, so that the database must reject it.
    /// </summary>
    private async Task AssertKeyRejectedTwice<T>(T row, T sameKey, params T[] others)
        where T : class
    {
        foreach (var accepted in others.Prepend(row))
        {
            await Get<IRepository<T>>().InsertAsync(accepted);
        }

        // A new scope gives a new context; the shared one would already refuse sameKey for
        // clashing with the tracked row, before the database is reached.
        using var scope = _application.ServiceProvider.CreateScope();
        // SaveChangesAsync raises DbUpdateException when SQLite refuses the duplicate key.
        await Assert.ThrowsAsync<DbUpdateException>(() =>
            scope.ServiceProvider.GetRequiredService<IRepository<T>>().InsertAsync(sameKey));
    }

    [Fact]
    public async Task Detail_queries_return_the_inserted_rows()
    {
        async Task AssertWithDetails<T>(T row)
            where T : class
        {
            await Get<IRepository<T>>().InsertAsync(row);
            // Same, not just equal: the shared context hands back the tracked instance, and Single
            // shows the fresh file held no other row of this type.
            Assert.Same(row, (await Get<IRepository<T>>().WithDetailsAsync()).Single());
        }

        await AssertWithDetails(new Albums());
        await AssertWithDetails(new AlbumVideos());
        await AssertWithDetails(new AlbumInfos { AlbumId = Guid.NewGuid() });
        await AssertWithDetails(new AlbumCategories { AlbumId = Guid.NewGuid(), CategoryId = Guid.NewGuid() });
        await AssertWithDetails(new AlbumTags { AlbumId = Guid.NewGuid(), TagId = Guid.NewGuid() });
    }
}
