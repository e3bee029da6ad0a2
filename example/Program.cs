/*
 * Starts the course module under ABP with SQLite, creates the tables, inserts one album, one video
 * and rows linked to the album, then reads each back and prints it. Every repository comes from
 * one scope, so all of them share one CourseDbContext, and each insert saves at once.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using QuaviNia.XTime.Course.Course;
using QuaviNia.XTime.Course.EntityFrameworkCore;
using QuaviNia.XTime.Course.Example;

// The settings are read beside the program, so it starts from any folder.
using var application = await AbpApplicationFactory.CreateAsync<CourseExampleModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();
using var scope = application.ServiceProvider.CreateScope();
var services = scope.ServiceProvider;
// The tables must exist before the first insert; this creates them when the database is missing.
await services.GetRequiredService<CourseDbContext>().Database.EnsureCreatedAsync();

var albums = services.GetRequiredService<IAlbumsRepository>();
var videos = services.GetRequiredService<IAlbumVideosRepository>();
var infos = services.GetRequiredService<IAlbumInfosRepository>();
var categories = services.GetRequiredService<IAlbumCategoriesRepository>();
var tags = services.GetRequiredService<IAlbumTagsRepository>();

var album = await albums.InsertAsync(new Albums());
var video = await videos.InsertAsync(new AlbumVideos());
await infos.InsertAsync(new AlbumInfos { AlbumId = album.Id });
await categories.InsertAsync(new AlbumCategories { AlbumId = album.Id, CategoryId = Guid.NewGuid() });
await categories.InsertAsync(new AlbumCategories { AlbumId = album.Id, CategoryId = Guid.NewGuid() });
await tags.InsertAsync(new AlbumTags { AlbumId = album.Id, TagId = Guid.NewGuid() });

Console.WriteLine($"Album: {(await albums.GetAsync(album.Id)).Id}");
Console.WriteLine($"Video: {(await videos.GetAsync(video.Id)).Id}");
// Single throws unless exactly one info row matches this album.
Console.WriteLine($"Info of album: {(await infos.GetListAsync(i => i.AlbumId == album.Id)).Single().AlbumId}");
Console.WriteLine($"Categories: {string.Join(", ", (await categories.GetListAsync(c => c.AlbumId == album.Id)).Select(c => c.CategoryId))}");
Console.WriteLine($"Tags: {string.Join(", ", (await tags.GetListAsync(t => t.AlbumId == album.Id)).Select(t => t.TagId))}");

// Runs the modules' shutdown steps; the using declarations dispose the scope and the application
// afterwards.
await application.ShutdownAsync();
