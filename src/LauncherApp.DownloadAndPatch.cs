/*
 * Immutable records model the launcher's token, refresh, install-report and account payloads, and
 * a source-generated context serializes them with web defaults (camelCase names, case-insensitive
 * reading). Only six root types are registered; BuildSummary, ChannelState and LauncherUser still
 * get metadata because AccountState reaches them.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanraVel;

/// <summary>
/// Nullable fields may be missing or null in the JSON.
/// </summary>
sealed record BuildSummary(
  string BuildId,
  long SizeBytes,
  string? Notes,
  DateTimeOffset? PublishedAt,
  string? MinLauncherVersion);

/// <summary>
/// Build is nullable, so a channel can be listed with no build.
/// </summary>
sealed record ChannelState(string Name, BuildSummary? Build);

sealed record InstallReport(string BuildId, string DeviceId);

sealed record LauncherUser(
  string DisplayName,
  string Email,
  string Status,
  string Role);

sealed record AccountState(
  LauncherUser User,
  IReadOnlyList<ChannelState> Channels);

sealed record RefreshRequest(string LauncherToken);

sealed record RefreshResponse(
  string DownloadToken,
  int ExpiresIn);

sealed record TokenRequest(
  string Code,
  string Verifier,
  string DeviceName);

sealed record TokenResponse(
  string LauncherToken,
  string DownloadToken,
  int ExpiresIn);

[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
[JsonSerializable(typeof(TokenRequest))]
[JsonSerializable(typeof(TokenResponse))]
[JsonSerializable(typeof(RefreshRequest))]
[JsonSerializable(typeof(RefreshResponse))]
[JsonSerializable(typeof(InstallReport))]
[JsonSerializable(typeof(AccountState))]
sealed partial class LauncherJson : JsonSerializerContext;
