# Build and test the RS08 tool: the .NET SDK builds net48, Mono runs it.
.PHONY: all build test

all: build

build:
	dotnet build src/RS08Application.csproj

test: build
	xvfb-run -a dotnet test tests/RS08Application.Tests
